/*
 * One material line of a delivery note. DeliveryNoteId is the foreign key that DeliveryNoteLineMap
 * ties to a required parent note.
 */
namespace EPOD.Models
{
	public class DeliveryNoteLine
	{
		public int Id { get; set; }
		public string MaterialId { get; set; }
		public string Description { get; set; }
		public double Qty { get; set; }
		public string UnitOfMeasure { get; set; }

		public int DeliveryNoteId { get; set; }
		public virtual DeliveryNote DeliveryNote { get; set; }
	}
}
