/*
 * Migration that adds a required integer ImportStatus column to dbo.DeliveryNote, filling existing
 * rows with 0; Down drops it again.
 */
namespace EPOD.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class DeliveryNoteImportStatus : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.DeliveryNote", "ImportStatus", c => c.Int(nullable: false, defaultValue: 0));
        }
        
        public override void Down()
        {
            DropColumn("dbo.DeliveryNote", "ImportStatus");
        }
    }
}
