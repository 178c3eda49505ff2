/*
 * Entity Framework migration that changes the maximum lengths of eleven string columns on
 * dbo.DeliveryNote. Up widens every one of them, and Down puts back the narrower sizes in reverse
 * order. The table and its rows are kept; only the column definitions change.
 */
namespace EPOD.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class DeliveryNoteColumnResize : DbMigration
    {
        /// <summary>
        /// Each AlterColumn call gives the whole new column definition, so nullable: false is
        /// repeated to keep those columns required while only the length grows.
        /// </summary>
        public override void Up()
        {
            // DeliveryNoteId goes from 30 to 70 characters, the largest relative growth among the
            // required columns.
            AlterColumn("dbo.DeliveryNote", "DeliveryNoteId", c => c.String(nullable: false, maxLength: 70));
            AlterColumn("dbo.DeliveryNote", "TruckPlate", c => c.String(nullable: false, maxLength: 30));
            AlterColumn("dbo.DeliveryNote", "TrailerPlate", c => c.String(nullable: false, maxLength: 30));
            AlterColumn("dbo.DeliveryNote", "TrailerPlate2", c => c.String(nullable: false, maxLength: 60));
            AlterColumn("dbo.DeliveryNote", "ContractNumber", c => c.String(nullable: false, maxLength: 20));
            AlterColumn("dbo.DeliveryNote", "DriverName", c => c.String(nullable: false, maxLength: 80));
            AlterColumn("dbo.DeliveryNote", "ShipToLine1", c => c.String(nullable: false, maxLength: 200));
            AlterColumn("dbo.DeliveryNote", "BillToId", c => c.String(nullable: false, maxLength: 80));
            AlterColumn("dbo.DeliveryNote", "BillToLine1", c => c.String(nullable: false, maxLength: 200));
            AlterColumn("dbo.DeliveryNote", "SoldToLine1", c => c.String(nullable: false, maxLength: 200));
            // AxlesWeight is the only column here without nullable: false, and it grows from 40 to
            // 250 characters.
            AlterColumn("dbo.DeliveryNote", "AxlesWeight", c => c.String(maxLength: 250));
        }
        
        /// <summary>
        /// Narrowing can fail if existing rows hold longer values. For example, a 70-character
        /// DeliveryNoteId cannot fit the restored limit of 30.
        /// </summary>
        public override void Down()
        {
            AlterColumn("dbo.DeliveryNote", "AxlesWeight", c => c.String(maxLength: 40));
            AlterColumn("dbo.DeliveryNote", "SoldToLine1", c => c.String(nullable: false, maxLength: 80));
            AlterColumn("dbo.DeliveryNote", "BillToLine1", c => c.String(nullable: false, maxLength: 80));
            AlterColumn("dbo.DeliveryNote", "BillToId", c => c.String(nullable: false, maxLength: 20));
            AlterColumn("dbo.DeliveryNote", "ShipToLine1", c => c.String(nullable: false, maxLength: 80));
            AlterColumn("dbo.DeliveryNote", "DriverName", c => c.String(nullable: false, maxLength: 60));
            AlterColumn("dbo.DeliveryNote", "ContractNumber", c => c.String(nullable: false, maxLength: 15));
            AlterColumn("dbo.DeliveryNote", "TrailerPlate2", c => c.String(nullable: false, maxLength: 15));
            AlterColumn("dbo.DeliveryNote", "TrailerPlate", c => c.String(nullable: false, maxLength: 15));
            AlterColumn("dbo.DeliveryNote", "TruckPlate", c => c.String(nullable: false, maxLength: 15));
            AlterColumn("dbo.DeliveryNote", "DeliveryNoteId", c => c.String(nullable: false, maxLength: 30));
        }
    }
}
