/*
 * Flattens a DeliveryNote and its lines into one Load element whose fields are XML attributes,
 * with a Line child for each material line. The mapping constructor copies header, party and
 * weighbridge fields, totals the line quantities and builds the numbered line list. ToXML then
 * serializes the result and strips the declaration, line breaks and namespace declarations to give
 * a compact string.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;

namespace EPOD.Models
{
	/// <summary>
	/// Simplified version of DeliveryNote with elements constructed for Open Item
	/// </summary>
	[XmlRoot(ElementName = "Load")]
	public class OpenItemLoad
	{
		/// <summary>
		/// XmlSerializer needs a public parameterless constructor to create the type.
		/// </summary>
		public OpenItemLoad()
		{
		}

		/// <summary>
		/// Requires a non-null note with at least one line, because First() throws
		/// InvalidOperationException on an empty line collection.
		/// </summary>
		public OpenItemLoad(DeliveryNote item)
		{
			DocumentID = item.DeliveryNoteId;
			VehicleRegNo = item.TruckPlate;
			VehicleCode = item.TruckPlate;
			PrincipalID = item.DeliveryPlant;
			PrincipalName = item.DeliveryPlant;
			CustomerID = item.ShipToId;
			CustomerName = item.ShipToLine1;
			Address1 = item.ShipToLine2;
			// The K specifier adds the offset for a Local time, Z for a Utc time, and nothing for
			// an Unspecified kind.
			PickupTimeFrom = item.LoadedOn.ToString("yyyy-MM-ddTHH:mm:ssK");
			// Total over all lines; lines of 10 and 5.5 give 15.5. QuantityOrdered and
			// ProgressiveQuantity receive the same total.
			QuantityDelivered = item.DeliveryNoteLines.Sum(l => l.Qty);
			// Product code and description come from the first line only, even when the note has
			// several lines.
			ProductCode = item.DeliveryNoteLines.First().MaterialId;
			ContractNumber = item.ContractNumber;
			ProductDescription = item.DeliveryNoteLines.First().Description;
			CustomerOrderNumber = item.Remark;
			QuantityOrdered = QuantityDelivered;
			TransporterID = item.CommCarrierId;
			TransporterName = item.CommCarrier;
			SoldToID = item.SoldToId;
			ShipToID = item.ShipToId;
			// Set to an empty string rather than null so the attribute still appears as
			// AuthorityToLoad=""; XmlSerializer leaves out attributes whose string value is null.
			AuthorityToLoad = "";
			SoldToName = item.SoldToLine1;
			SoldToName2 = item.SoldToLine2;
			SoldToName3 = item.SoldToLine3;
			SoldToName4 = item.SoldToLine4;
			ShipToAddress = item.ShipToLine1;
			SoldToAddress = item.SoldToLine1;
			ContactNumber = item.ContractNumber;
			ProgressiveQuantity = item.DeliveryNoteLines.Sum(o => o.Qty);
			NettMass = item.NettWeight;
			// Tare mass comes from the entry weighing and gross mass from the exit weighing.
			TareMass = item.EntryWeight;
			GrossMass = item.ExitWeight;
			ShipToName = item.ShipToLine1;
			ShipToName2 = item.ShipToLine2;
			ShipToName3 = item.ShipToLine3;
			ShipToName4 = item.ShipToLine4;
			OrderNumber = item.LogonOrderNumber;

			// LineNumber reads Lines.Count before each Add, so numbering starts at 1: three lines
			// become 1, 2 and 3. Every line repeats the note-level masses, and the
			// double-to-decimal cast throws OverflowException for NaN, infinity or out-of-range
			// quantities.
			foreach (var line in item.DeliveryNoteLines)
			{
				Lines.Add(new OpenItemLoadLine()
				{
					Code = line.MaterialId,
					Description = line.Description,
					Qty = (decimal)line.Qty,
					UoM = line.UnitOfMeasure,
					LineNumber = Lines.Count + 1,
					GrossMass = item.ExitWeight,
					TareMass = item.EntryWeight,
					NettMass = item.NettWeight,
				});
			}
		}

		/// <summary>
		/// Serialized as a Lines wrapper element with one Line child per entry. It is initialised
		/// inline so the mapping constructor can add to it straight away.
		/// </summary>
		[XmlArrayItem(ElementName = "Line")]
		public List<OpenItemLoadLine> Lines { get; set; } = new List<OpenItemLoadLine>();

		[XmlAttribute]
		public string QRAppVersion { get; set; } = Program.Version;

		[XmlAttribute]
		public string DocumentID { get; set; }

		[XmlAttribute]
		public string VehicleRegNo { get; set; }

		[XmlAttribute]
		public string VehicleCode { get; set; }

		[XmlAttribute]
		public string PrincipalID { get; set; }

		[XmlAttribute]
		public string PrincipalName { get; set; }

		[XmlAttribute]
		public string CustomerID { get; set; }

		[XmlAttribute]
		public string CustomerName { get; set; }

		[XmlAttribute]
		public string Address1 { get; set; }

		[XmlAttribute]
		public string PickupTimeFrom { get; set; }

		[XmlAttribute]
		public double QuantityDelivered { get; set; }

		[XmlAttribute]
		public string ProductCode { get; set; }

		[XmlAttribute]
		public string ContractNumber { get; set; }

		[XmlAttribute]
		public string ProductDescription { get; set; }

		[XmlAttribute]
		public string CustomerOrderNumber { get; set; }

		[XmlAttribute]
		public double QuantityOrdered { get; set; }

		[XmlAttribute]
		public string TransporterID { get; set; }

		[XmlAttribute]
		public string TransporterName { get; set; }

		[XmlAttribute]
		public string SoldToID { get; set; }

		[XmlAttribute]
		public string ShipToID { get; set; }

		[XmlAttribute]
		public double NettMass { get; set; }

		[XmlAttribute]
		public string AuthorityToLoad { get; set; }

		[XmlAttribute]
		public string SoldToName { get; set; }

		[XmlAttribute]
		public string SoldToName2 { get; set; }

		[XmlAttribute]
		public string SoldToName3 { get; set; }

		[XmlAttribute]
		public string SoldToName4 { get; set; }

		[XmlAttribute]
		public string ShipToAddress { get; set; }

		[XmlAttribute]
		public string SoldToAddress { get; set; }

		[XmlAttribute]
		public string ContactNumber { get; set; }

		[XmlAttribute]
		public double ProgressiveQuantity { get; set; }

		[XmlAttribute]
		public double TareMass { get; set; }

		[XmlAttribute]
		public double GrossMass { get; set; }

		[XmlAttribute]
		public string ShipToName { get; set; }

		[XmlAttribute]
		public string ShipToName2 { get; set; }

		[XmlAttribute]
		public string ShipToName3 { get; set; }

		[XmlAttribute]
		public string ShipToName4 { get; set; }

		[XmlAttribute]
		public string OrderNumber { get; set; }

		/// <summary>
		/// Serializes to a memory stream and decodes the bytes as UTF-8. The Replace calls then
		/// remove the exact declaration text and the line breaks, followed by the xsi and xsd
		/// namespace pair. The final single pass turns each pair of spaces into one, so a
		/// four-space indent becomes two, and double spaces inside attribute values shrink too.
		/// </summary>
		public string ToXML()
		{
			var xml = string.Empty;
			var serializer = new XmlSerializer(typeof(OpenItemLoad));
			using (var memoryStream = new MemoryStream())
			{
				serializer.Serialize(memoryStream, this);
				memoryStream.Seek(0, SeekOrigin.Begin);
				xml = Encoding.UTF8.GetString(memoryStream.ToArray());
			}

			return xml
				.Replace("<?xml version=\"1.0\"?>", string.Empty)
				.Replace(Environment.NewLine, string.Empty)
				.Replace("xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"", string.Empty)
				.Replace("  ", " ");
		}
	}

	/// <summary>
	/// Attribute names are short codes such as CODE, DESC, N, QTO and UNIT. The OpenItemLoad
	/// constructor leaves ProgressiveQuantity and UnitPrice at 0, and they are still written
	/// because value-type attributes are always serialized.
	/// </summary>
	[XmlRoot("Line")]
	public class OpenItemLoadLine
	{
		/// <summary>
		/// Needed by XmlSerializer, which creates instances through a public parameterless
		/// constructor.
		/// </summary>
		public OpenItemLoadLine()
		{
		}

		[XmlAttribute("CODE")]
		public string Code { get; set; }

		[XmlAttribute("DESC")]
		public string Description { get; set; }

		[XmlAttribute("N")]
		public int LineNumber { get; set; }

		/// <summary>
		/// A decimal, so the quantity is written in decimal notation rather than through double
		/// formatting.
		/// </summary>
		[XmlAttribute("QTO")]
		public decimal Qty { get; set; }

		[XmlAttribute("UNIT")]
		public string UoM { get; set; }

		[XmlAttribute]
		public double ProgressiveQuantity { get; set; }

		[XmlAttribute]
		public double TareMass { get; set; }

		[XmlAttribute]
		public double GrossMass { get; set; }

		[XmlAttribute]
		public double NettMass { get; set; }

		[XmlAttribute]
		public double UnitPrice { get; set; }
	}
}
