/*
 * Configures how Entity Framework maps the DeliveryNote entity to the "DeliveryNote" table, using
 * the fluent code-first API instead of attributes. The constructor declares the key and per-column
 * rules: which columns are required and their maximum lengths. It then pins every column name
 * explicitly. These rules take effect only once an instance is added to a model builder's
 * configurations.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace EPOD.Models.Mapping
{
    public class DeliveryNoteMap : EntityTypeConfiguration<DeliveryNote>
    {
        /// <summary>
        /// Both groups of calls configure the same property objects, so their order does not
        /// matter: the first group sets the facets and the second sets the column names.
        /// </summary>
        public DeliveryNoteMap()
        {
            // Uses Id as the primary key; DeliveryNoteId below is a separate required text column,
            // not the key.
            this.HasKey(t => t.Id);
            // IsRequired makes the column non-nullable, and EF validation rejects a null value on
            // save. HasMaxLength(70) sizes the column and fails validation for a 71-character
            // value.
            this.Property(t => t.DeliveryNoteId).IsRequired().HasMaxLength(70);
            // No length is given for LogonOrderNumber or Remark, so if they are strings they map
            // to an unbounded column.
            this.Property(t => t.LogonOrderNumber).IsRequired();
            this.Property(t => t.TruckPlate).IsRequired().HasMaxLength(30);
            this.Property(t => t.TrailerPlate).IsRequired().HasMaxLength(30);
            // TrailerPlate2 allows 60 characters, double TrailerPlate's 30, so the two values
            // cannot be copied into each other safely in both directions.
            this.Property(t => t.TrailerPlate2).IsRequired().HasMaxLength(60);
            this.Property(t => t.ContractNumber).IsRequired().HasMaxLength(20);
            this.Property(t => t.TransportationZone).IsRequired().HasMaxLength(60);
            this.Property(t => t.DeliveryPlant).IsRequired().HasMaxLength(60);
            this.Property(t => t.ShippingPoint).IsRequired().HasMaxLength(60);
            this.Property(t => t.IncoTerm).IsRequired().HasMaxLength(30);
            this.Property(t => t.DriverName).IsRequired().HasMaxLength(80);
            this.Property(t => t.ShipToId).IsRequired().HasMaxLength(20);
            this.Property(t => t.ShipToLine1).IsRequired().HasMaxLength(200);
            this.Property(t => t.ShipToLine2).IsRequired().HasMaxLength(80);
            this.Property(t => t.ShipToLine3).IsRequired().HasMaxLength(80);
            this.Property(t => t.ShipToLine4).IsRequired().HasMaxLength(10);
            // BillToId allows 80 characters while ShipToId and SoldToId allow 20, so a
            // 25-character id fits here but fails validation in the other two.
            this.Property(t => t.BillToId).IsRequired().HasMaxLength(80);
            this.Property(t => t.BillToLine1).IsRequired().HasMaxLength(200);
            this.Property(t => t.BillToLine2).IsRequired().HasMaxLength(80);
            this.Property(t => t.BillToLine3).IsRequired().HasMaxLength(80);
            this.Property(t => t.BillToLine4).IsRequired().HasMaxLength(10);
            this.Property(t => t.SoldToId).IsRequired().HasMaxLength(20);
            this.Property(t => t.SoldToLine1).IsRequired().HasMaxLength(200);
            this.Property(t => t.SoldToLine2).IsRequired().HasMaxLength(80);
            this.Property(t => t.SoldToLine3).IsRequired().HasMaxLength(80);
            this.Property(t => t.SoldToLine4).IsRequired().HasMaxLength(10);
            this.Property(t => t.CommCarrierId).IsRequired().HasMaxLength(20);
            this.Property(t => t.CommCarrier).IsRequired().HasMaxLength(80);
            this.Property(t => t.ExecCarrierId).IsRequired().HasMaxLength(20);
            this.Property(t => t.ExecCarrier).IsRequired().HasMaxLength(80);
            this.Property(t => t.Barcode).IsRequired().HasMaxLength(45);
            // AxlesWeight has a length limit but is not required, so unlike the fields above it
            // may be null.
            this.Property(t => t.AxlesWeight).HasMaxLength(250);
            this.Property(t => t.Remark).IsRequired();
            this.Property(t => t.SealNumber).IsRequired().HasMaxLength(50);

            // Table & Column Mappings
            this.ToTable("DeliveryNote");
            // Each column name matches its property name. Stating the names explicitly keeps the
            // table schema fixed if a property is renamed.
            this.Property(t => t.Id).HasColumnName("Id");
            this.Property(t => t.DeliveryNoteId).HasColumnName("DeliveryNoteId");
            this.Property(t => t.LogonOrderNumber).HasColumnName("LogonOrderNumber");
            this.Property(t => t.TruckPlate).HasColumnName("TruckPlate");
            this.Property(t => t.TrailerPlate).HasColumnName("TrailerPlate");
            this.Property(t => t.TrailerPlate2).HasColumnName("TrailerPlate2");
            this.Property(t => t.ContractNumber).HasColumnName("ContractNumber");
            this.Property(t => t.TransportationZone).HasColumnName("TransportationZone");
            this.Property(t => t.DeliveryPlant).HasColumnName("DeliveryPlant");
            this.Property(t => t.ShippingPoint).HasColumnName("ShippingPoint");
            // LoadedOn, DeliveredOn, the weight columns other than AxlesWeight, and the entry and
            // exit times get no facets above, so their nullability follows their CLR types.
            this.Property(t => t.LoadedOn).HasColumnName("LoadedOn");
            this.Property(t => t.DeliveredOn).HasColumnName("DeliveredOn");
            this.Property(t => t.IncoTerm).HasColumnName("IncoTerm");
            this.Property(t => t.DriverName).HasColumnName("DriverName");
            this.Property(t => t.ShipToId).HasColumnName("ShipToId");
            this.Property(t => t.ShipToLine1).HasColumnName("ShipToLine1");
            this.Property(t => t.ShipToLine2).HasColumnName("ShipToLine2");
            this.Property(t => t.ShipToLine3).HasColumnName("ShipToLine3");
            this.Property(t => t.ShipToLine4).HasColumnName("ShipToLine4");
            this.Property(t => t.BillToId).HasColumnName("BillToId");
            this.Property(t => t.BillToLine1).HasColumnName("BillToLine1");
            this.Property(t => t.BillToLine2).HasColumnName("BillToLine2");
            this.Property(t => t.BillToLine3).HasColumnName("BillToLine3");
            this.Property(t => t.BillToLine4).HasColumnName("BillToLine4");
            this.Property(t => t.SoldToId).HasColumnName("SoldToId");
            this.Property(t => t.SoldToLine1).HasColumnName("SoldToLine1");
            this.Property(t => t.SoldToLine2).HasColumnName("SoldToLine2");
            this.Property(t => t.SoldToLine3).HasColumnName("SoldToLine3");
            this.Property(t => t.SoldToLine4).HasColumnName("SoldToLine4");
            this.Property(t => t.CommCarrierId).HasColumnName("CommCarrierId");
            this.Property(t => t.CommCarrier).HasColumnName("CommCarrier");
            this.Property(t => t.ExecCarrierId).HasColumnName("ExecCarrierId");
            this.Property(t => t.ExecCarrier).HasColumnName("ExecCarrier");
            this.Property(t => t.Barcode).HasColumnName("Barcode");
            this.Property(t => t.NettWeight).HasColumnName("NettWeight");
            this.Property(t => t.AxlesWeight).HasColumnName("AxlesWeight");
            this.Property(t => t.EntryWeight).HasColumnName("EntryWeight");
            this.Property(t => t.ExitWeight).HasColumnName("ExitWeight");
            this.Property(t => t.TimeEntry).HasColumnName("TimeEntry");
            this.Property(t => t.TimeExit).HasColumnName("TimeExit");
            this.Property(t => t.Remark).HasColumnName("Remark");
            // TerminalId's length limit is set here rather than in the first group, and it is not
            // marked required, so it may be null.
            this.Property(t => t.TerminalId).HasColumnName("TerminalId").HasMaxLength(10);
        }
    }
}
