using System.Drawing;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;

namespace EPOD.Reports
{
    partial class DeliveryNote_Aggregates
    {
        private void InitializeComponent()
        {
            this.ReportHeader = new ReportHeaderBand { Name = "ReportHeader", Height = 530 };
            this.Detail = new DetailBand { Name = "Detail", Height = 20 };
            this.lblCompanyInfo = Label(ReportHeader, 0, 0, 360, 70, null);
            this.lblContactInfo = Label(ReportHeader, 380, 0, 347, 70, null);
            this.lblTitle = Label(ReportHeader, 0, 80, 360, 30, null);
            this.lblTitle.Text = "DELIVERY NOTE";
            this.lblTitle.Font = new Font("Arial", 14F, FontStyle.Bold);
            this.lblMark = Label(ReportHeader, 380, 80, 200, 30, null);
            this.lblMark.Font = new Font("Arial", 14F, FontStyle.Bold);
            var placeholder = new Bitmap(100, 50);
            using (var graphics = Graphics.FromImage(placeholder))
            {
                graphics.Clear(Color.White);
            }
            this.picQala = new XRPictureBox { Name = "picQala", Location = new Point(627, 75), Size = new Size(100, 50), Visible = false, Image = placeholder };
            this.ReportHeader.Controls.Add(this.picQala);
            Label(ReportHeader, 0, 130, 360, 20, "Delivery Note No: {0}", "DeliveryNote.DeliveryNoteId");
            Label(ReportHeader, 380, 130, 347, 20, "Order No: {0}", "DeliveryNote.LogonOrderNumber");
            Label(ReportHeader, 0, 150, 360, 20, "Loaded: {0:yyyy-MM-dd HH:mm}", "DeliveryNote.LoadedOn");
            Label(ReportHeader, 380, 150, 347, 20, "Delivered: {0:yyyy-MM-dd HH:mm}", "DeliveryNote.DeliveredOn");
            Label(ReportHeader, 0, 170, 360, 20, "Truck: {0}", "DeliveryNote.TruckPlate");
            Label(ReportHeader, 380, 170, 347, 20, "Contract No: {0}", "DeliveryNote.ContractNumber");
            Label(ReportHeader, 0, 190, 360, 20, "Trailer: {0}", "DeliveryNote.TrailerPlate");
            Label(ReportHeader, 380, 190, 347, 20, "Trailer 2: {0}", "DeliveryNote.TrailerPlate2");
            Label(ReportHeader, 0, 210, 360, 20, "Driver: {0}", "DeliveryNote.DriverName");
            Label(ReportHeader, 380, 210, 347, 20, "Seal No: {0}", "DeliveryNote.SealNumber");
            Label(ReportHeader, 0, 240, 360, 20, "Sold To: {0}", "DeliveryNote.SoldToId");
            Label(ReportHeader, 380, 240, 347, 20, "Ship To: {0}", "DeliveryNote.ShipToId");
            for (var line = 1; line <= 4; line++)
            {
                Label(ReportHeader, 0, 240 + 20 * line, 360, 20, null, "DeliveryNote.SoldToLine" + line);
                Label(ReportHeader, 380, 240 + 20 * line, 347, 20, null, "DeliveryNote.ShipToLine" + line);
            }
            Label(ReportHeader, 0, 350, 360, 20, "Carrier: {0}", "DeliveryNote.CommCarrier");
            Label(ReportHeader, 380, 350, 347, 20, "Executing Carrier: {0}", "DeliveryNote.ExecCarrier");
            Label(ReportHeader, 0, 380, 360, 20, "Entry Weight: {0:N2}", "DeliveryNote.EntryWeight");
            Label(ReportHeader, 380, 380, 347, 20, "Time In: {0:hh\\:mm}", "DeliveryNote.TimeEntry");
            Label(ReportHeader, 0, 400, 360, 20, "Exit Weight: {0:N2}", "DeliveryNote.ExitWeight");
            Label(ReportHeader, 380, 400, 347, 20, "Time Out: {0:hh\\:mm}", "DeliveryNote.TimeExit");
            Label(ReportHeader, 0, 420, 360, 20, "Nett Weight: {0:N2}", "DeliveryNote.NettWeight");
            Label(ReportHeader, 0, 450, 727, 40, "Remark: {0}", "DeliveryNote.Remark");
            var columns = new[] { 0, 150, 530, 630, 727 };
            var headings = new[] { "Material", "Description", "Quantity", "Unit" };
            var members = new[] { "MaterialId", "Description", "Qty", "UnitOfMeasure" };
            for (var column = 0; column < 4; column++)
            {
                var width = columns[column + 1] - columns[column];
                var heading = Label(ReportHeader, columns[column], 505, width, 20, null);
                heading.Text = headings[column];
                heading.Font = new Font("Arial", 9F, FontStyle.Bold);
                Label(Detail, columns[column], 0, width, 20, members[column] == "Qty" ? "{0:N2}" : null, members[column]);
            }
            this.prmDeliveryNoteId = new Parameter { Name = "DeliveryNoteId", Type = typeof(string) };
            this.prmIsCopy = new Parameter { Name = "IsCopy", Type = typeof(bool), Value = false };
            this.prmIsReprint = new Parameter { Name = "IsReprint", Type = typeof(bool), Value = false };
            this.Bands.AddRange(new Band[] { this.ReportHeader, this.Detail });
            this.Parameters.AddRange(new Parameter[] { this.prmDeliveryNoteId, this.prmIsCopy, this.prmIsReprint });
            this.Name = "DeliveryNote";
            this.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.DeliveryNote_BeforePrint);
        }

        private static XRLabel Label(Band band, int x, int y, int width, int height, string format, string member = null)
        {
            var label = new XRLabel { Location = new Point(x, y), Size = new Size(width, height) };
            if (member != null)
            {
                label.DataBindings.Add(new XRBinding("Text", null, member, format));
            }
            band.Controls.Add(label);
            return label;
        }

        private ReportHeaderBand ReportHeader;
        private DetailBand Detail;
        private XRLabel lblCompanyInfo;
        private XRLabel lblContactInfo;
        private XRLabel lblTitle;
        private XRLabel lblMark;
        internal XRPictureBox picQala;
        private Parameter prmDeliveryNoteId;
        private Parameter prmIsCopy;
        private Parameter prmIsReprint;
    }
}
