// Stand-in for the trip data SOAP service (Services/tripdata.asmx) that EPOD's WCF client calls.
// SOAP 1.1, document/literal wrapped, namespace http://tempuri.org/, the message shapes of
// src/TripService/TripDataServiceSoap.cs. It answers the two operations EPOD calls, AddException
// and SendTripData, and keeps what they were given in the record folder (setting TRIPDATA_RECORDS,
// default /tmp/epod-tripdata): exceptions.log, trips.log and trips/<DocumentID>.xml.
// Any other operation gets a SOAP fault.
using System.Xml;
using System.Xml.Linq;

XNamespace soap = "http://schemas.xmlsoap.org/soap/envelope/";
XNamespace tns = "http://tempuri.org/";

var app = WebApplication.CreateBuilder(args).Build();
var records = app.Configuration["TRIPDATA_RECORDS"] ?? "/tmp/epod-tripdata";
var trips = Path.Combine(records, "trips");
var gate = new object();

// Each answer closes its connection: Mono's HttpWebRequest, sending again on a kept-alive
// connection from the Windows Forms thread (a synchronous WCF call), waits for its answer until
// the timeout.
app.Use((context, next) =>
{
    context.Response.Headers.Connection = "close";
    return next(context);
});

app.MapPost("/Services/tripdata.asmx", async (HttpRequest request) =>
{
    XElement call;
    try
    {
        var envelope = await XDocument.LoadAsync(request.Body, LoadOptions.None, default);
        call = envelope.Element(soap + "Envelope")?.Element(soap + "Body")?.Elements().FirstOrDefault()
            ?? throw new XmlException("no SOAP 1.1 Envelope with a Body element");
    }
    catch (XmlException e)
    {
        return Fault("soap:Client", "Bad request: " + e.Message);
    }

    var op = call.Name.LocalName;
    var action = request.Headers["SOAPAction"].ToString().Trim('"');
    if (call.Name.Namespace != tns || action != "" && action != tns.NamespaceName + op)
        return Fault("soap:Client", $"Unknown operation {call.Name} (SOAPAction '{action}')");

    string Arg(string name) => (string?)call.Element(tns + name) ?? "";
    (bool ok, string message)? result;
    try
    {
        result = op switch
        {
            "AddException" => AddException(Arg("Type"), Arg("Exception"), Arg("userId"), Arg("ErrorCode")),
            "SendTripData" => SendTripData(Arg("xml"), Arg("clientDate"), Arg("sourceID"), Arg("ftpServerCreationDate")),
            _ => null,
        };
    }
    catch (Exception e) when (e is IOException or UnauthorizedAccessException)
    {
        return Fault("soap:Server", "Could not keep the record: " + e.Message);
    }
    if (result is not (bool ok, string message))
        return Fault("soap:Client", $"Unknown operation {call.Name}");

    app.Logger.LogInformation("{Op}: {Success} {Message}", op, ok, message);
    return Soap(new XElement(tns + (op + "Response"),
        new XElement(tns + (op + "Result"),
            new XElement(tns + "Success", XmlConvert.ToString(ok)),
            new XElement(tns + "Message", message))));
});

app.Run();

(bool, string) AddException(string type, string text, string user, string code)
{
    if (text.Trim() == "")
        return (false, "Refused: the exception text is empty.");
    var at = DateTime.UtcNow.ToString("O");
    var entry = $"--- {at}\ntype: {Indent(type)}\nuser: {Indent(user)}\ncode: {Indent(code)}\ntext:\n  {Indent(text)}\n";
    lock (gate)
    {
        Directory.CreateDirectory(records);
        File.AppendAllText(Path.Combine(records, "exceptions.log"), entry);
    }
    return (true, $"Exception recorded at {at}.");
}

(bool, string) SendTripData(string xml, string clientDate, string sourceId, string ftpDate)
{
    var (id, ok, message) = CheckLoad(xml);
    lock (gate)
    {
        Directory.CreateDirectory(trips);
        if (ok)
        {
            var file = Path.Combine(trips, id + ".xml");
            if (File.Exists(file))
                message += " It replaces the copy received before.";
            File.WriteAllText(file, xml);
        }
        File.AppendAllText(Path.Combine(records, "trips.log"),
            $"{DateTime.UtcNow:O} {(ok ? "accepted" : "refused")} DocumentID={id} sourceID={sourceId} " +
            $"clientDate={clientDate} ftpServerCreationDate={ftpDate}: {message}\n");
    }
    return (ok, message);
}

(string id, bool ok, string message) CheckLoad(string xml)
{
    XElement load;
    try { load = XElement.Parse(xml); }
    catch (XmlException e) { return ("-", false, "Refused: the xml is not an XML document: " + e.Message); }
    if (load.Name != "Load")
        return ("-", false, $"Refused: the document is <{load.Name}>, not a <Load>.");
    var id = ((string?)load.Attribute("DocumentID"))?.Trim() ?? "";
    if (id == "")
        return ("-", false, "Refused: the Load has no DocumentID.");
    if (id is "." or ".." || id.IndexOfAny(['/', '\\', '\0']) >= 0)
        return (id, false, $"Refused: DocumentID '{id}' cannot name a record file.");
    var lines = load.Element("Lines")?.Elements("Line").Count() ?? 0;
    return (id, true, $"Load {id} accepted with {lines} line(s).");
}

string Indent(string text) => text.ReplaceLineEndings("\n  ");

IResult Fault(string code, string reason) => Soap(new XElement(soap + "Fault",
    new XElement("faultcode", code),
    new XElement("faultstring", reason)), 500);

IResult Soap(XElement content, int status = 200) => Results.Text(
    new XElement(soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", soap),
        new XElement(soap + "Body", content)).ToString(SaveOptions.DisableFormatting),
    "text/xml; charset=utf-8", statusCode: status);
