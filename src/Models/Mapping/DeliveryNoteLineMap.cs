/*
 * Maps DeliveryNoteLine to the DeliveryNoteLine table and requires MaterialId, Description and
 * UnitOfMeasure, capped at 30, 80 and 30 characters. It also declares each line's required
 * DeliveryNote parent: DeliveryNoteId is the foreign key and DeliveryNote.DeliveryNoteLines is the
 * inverse collection. Because the parent is required, a line cannot be saved without a note to
 * point at.
 */
using System.Data.Entity.ModelConfiguration;

namespace EPOD.Models.Mapping
{
	public class DeliveryNoteLineMap : EntityTypeConfiguration<DeliveryNoteLine>
	{
		public DeliveryNoteLineMap()
		{
			HasKey(t => t.Id);
			Property(t => t.MaterialId).IsRequired().HasMaxLength(30);
			Property(t => t.Description).IsRequired().HasMaxLength(80);
			Property(t => t.UnitOfMeasure).IsRequired().HasMaxLength(30);

			ToTable("DeliveryNoteLine");
			Property(t => t.Id).HasColumnName("Id");
			Property(t => t.MaterialId).HasColumnName("MaterialId");
			Property(t => t.Description).HasColumnName("Description");
			Property(t => t.Qty).HasColumnName("Qty");
			Property(t => t.UnitOfMeasure).HasColumnName("UnitOfMeasure");
			Property(t => t.DeliveryNoteId).HasColumnName("DeliveryNoteId");

			// Relationships
			HasRequired(t => t.DeliveryNote)
				.WithMany(t => t.DeliveryNoteLines)
				.HasForeignKey(d => d.DeliveryNoteId);
		}
	}
}
