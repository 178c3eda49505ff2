/*
 * A delivery note entity. It carries header data, the sold-to, ship-to and bill-to address lines,
 * carriers, weighbridge masses and times, a print flag and a send status, plus a collection of
 * material lines. OpenItemLoad reads it to build the outbound XML. Print and StatusColor are not
 * mapped, so they exist only in memory and are never stored.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Drawing;

namespace EPOD.Models
{
	public class DeliveryNote
	{
		/// <summary>
		/// Creating the list up front lets callers add lines, and lets OpenItemLoad sum and
		/// enumerate them, without a null check on a new note.
		/// </summary>
		public DeliveryNote()
		{
			DeliveryNoteLines = new List<DeliveryNoteLine>();
		}

		public int Id { get; set; }
		public string DeliveryNoteId { get; set; }
		public string LogonOrderNumber { get; set; }
		public string TruckPlate { get; set; }
		public string TrailerPlate { get; set; }
		public string TrailerPlate2 { get; set; }
		public string ContractNumber { get; set; }
		public string TransportationZone { get; set; }
		public string DeliveryPlant { get; set; }
		public string ShippingPoint { get; set; }
		public DateTime LoadedOn { get; set; }
		public DateTime DeliveredOn { get; set; }
		public string IncoTerm { get; set; }
		public string DriverName { get; set; }
		public string ShipToId { get; set; }
		public string ShipToLine1 { get; set; }
		public string ShipToLine2 { get; set; }
		public string ShipToLine3 { get; set; }
		public string ShipToLine4 { get; set; }
		public string BillToId { get; set; }
		public string BillToLine1 { get; set; }
		public string BillToLine2 { get; set; }
		public string BillToLine3 { get; set; }
		public string BillToLine4 { get; set; }
		public string SoldToId { get; set; }
		public string SoldToLine1 { get; set; }
		public string SoldToLine2 { get; set; }
		public string SoldToLine3 { get; set; }
		public string SoldToLine4 { get; set; }
		public string CommCarrierId { get; set; }
		public string CommCarrier { get; set; }
		public string ExecCarrierId { get; set; }
		public string ExecCarrier { get; set; }
		public string Barcode { get; set; }
		public double NettWeight { get; set; }
		public string AxlesWeight { get; set; }
		public double EntryWeight { get; set; }
		public double ExitWeight { get; set; }
		public TimeSpan TimeEntry { get; set; }
		public TimeSpan TimeExit { get; set; }
		public string Remark { get; set; }
		/// <summary>
		/// Defaults to empty rather than null, so a note created in code carries a seal value even
		/// when none is set.
		/// </summary>
		public string SealNumber { get; set; } = string.Empty;

		public bool IsPrinted { get; set; }
		public OpenItemStatus Status { get; set; }

		/// <summary>
		/// A transient selection flag; it is not persisted and is false after every load.
		/// </summary>
		[NotMapped]
		public bool Print { get; set; }

		public virtual ICollection<DeliveryNoteLine> DeliveryNoteLines { get; set; }

		/// <summary>
		/// Translates Status into a display colour: NotSent is light blue, Sending is pale yellow,
		/// Failed is red and Completed is green.
		/// </summary>
		[NotMapped]
		public Color StatusColor
		{
			get
			{
				switch (Status)
				{
					case OpenItemStatus.NotSent:
						return Color.LightBlue;
					case OpenItemStatus.Sending:
						return Color.LightGoldenrodYellow;
					case OpenItemStatus.Failed:
						return Color.Red;
					case OpenItemStatus.Completed:
						return Color.LawnGreen;
					// Any status value without its own case, including one added to the enum
					// later, shows as orange-red.
					default:
						return Color.OrangeRed;
				}
			}
		}
		
		public string XmlContent { get; set; }

		public string TerminalId { get; set; }
	}
}
