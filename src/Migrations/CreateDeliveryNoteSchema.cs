namespace EPOD.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class CreateDeliveryNoteSchema : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
            CreateTable(
                "dbo.Config",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        ConfigId = c.String(nullable: false, maxLength: 20),
                        PlantCode = c.String(nullable: false, maxLength: 15),
                        Name = c.String(nullable: false, maxLength: 60),
                        Type = c.String(nullable: false, maxLength: 20),
                        NumberOfCopies = c.Int(nullable: false, defaultValue: 3),
                    })
                .PrimaryKey(t => t.Id);
            
            CreateTable(
                "dbo.DeliveryNoteLine",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        MaterialId = c.String(nullable: false, maxLength: 30),
                        Description = c.String(nullable: false, maxLength: 80),
                        Qty = c.Double(nullable: false),
                        UnitOfMeasure = c.String(nullable: false, maxLength: 30),
                        DeliveryNoteId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.DeliveryNote", t => t.DeliveryNoteId, cascadeDelete: true)
                .Index(t => t.DeliveryNoteId);
            
            CreateTable(
                "dbo.DeliveryNote",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        DeliveryNoteId = c.String(nullable: false, maxLength: 30, defaultValue: ""),
                        LogonOrderNumber = c.String(nullable: false),
                        TruckPlate = c.String(nullable: false, maxLength: 15, defaultValue: ""),
                        TrailerPlate = c.String(nullable: false, maxLength: 15, defaultValue: ""),
                        TrailerPlate2 = c.String(nullable: false, maxLength: 15, defaultValue: ""),
                        ContractNumber = c.String(nullable: false, maxLength: 15, defaultValue: ""),
                        TransportationZone = c.String(nullable: false, maxLength: 60, defaultValue: ""),
                        DeliveryPlant = c.String(nullable: false, maxLength: 60, defaultValue: ""),
                        ShippingPoint = c.String(nullable: false, maxLength: 60, defaultValue: ""),
                        LoadedOn = c.DateTime(nullable: false),
                        DeliveredOn = c.DateTime(nullable: false),
                        IncoTerm = c.String(nullable: false, maxLength: 30, defaultValue: ""),
                        DriverName = c.String(nullable: false, maxLength: 60, defaultValue: ""),
                        ShipToId = c.String(nullable: false, maxLength: 20, defaultValue: ""),
                        ShipToLine1 = c.String(nullable: false, maxLength: 80, defaultValue: ""),
                        ShipToLine2 = c.String(nullable: false, maxLength: 80, defaultValue: ""),
                        ShipToLine3 = c.String(nullable: false, maxLength: 80, defaultValue: ""),
                        ShipToLine4 = c.String(nullable: false, maxLength: 10, defaultValue: ""),
                        BillToId = c.String(nullable: false, maxLength: 20, defaultValue: ""),
                        BillToLine1 = c.String(nullable: false, maxLength: 80, defaultValue: ""),
                        BillToLine2 = c.String(nullable: false, maxLength: 80, defaultValue: ""),
                        BillToLine3 = c.String(nullable: false, maxLength: 80, defaultValue: ""),
                        BillToLine4 = c.String(nullable: false, maxLength: 10, defaultValue: ""),
                        SoldToId = c.String(nullable: false, maxLength: 20, defaultValue: ""),
                        SoldToLine1 = c.String(nullable: false, maxLength: 80, defaultValue: ""),
                        SoldToLine2 = c.String(nullable: false, maxLength: 80, defaultValue: ""),
                        SoldToLine3 = c.String(nullable: false, maxLength: 80, defaultValue: ""),
                        SoldToLine4 = c.String(nullable: false, maxLength: 10, defaultValue: ""),
                        CommCarrierId = c.String(nullable: false, maxLength: 20, defaultValue: ""),
                        CommCarrier = c.String(nullable: false, maxLength: 80, defaultValue: ""),
                        ExecCarrierId = c.String(nullable: false, maxLength: 20, defaultValue: ""),
                        ExecCarrier = c.String(nullable: false, maxLength: 80, defaultValue: ""),
                        Barcode = c.String(nullable: false, maxLength: 45, defaultValue: ""),
                        NettWeight = c.Double(nullable: false),
                        AxlesWeight = c.String(maxLength: 40, defaultValue: ""),
                        EntryWeight = c.Double(nullable: false),
                        ExitWeight = c.Double(nullable: false),
                        TimeEntry = c.Time(nullable: false, precision: 7),
                        TimeExit = c.Time(nullable: false, precision: 7),
                        Remark = c.String(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.DeliveryNoteLine", "DeliveryNoteId", "dbo.DeliveryNote");
            DropIndex("dbo.DeliveryNoteLine", new[] { "DeliveryNoteId" });
            DropTable("dbo.DeliveryNote");
            DropTable("dbo.DeliveryNoteLine");
            DropTable("dbo.Config");
        }

        string IMigrationMetadata.Id
        {
            get { return "201802201811277_v1.00"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        private readonly ResourceManager Resources = new ResourceManager(typeof(CreateDeliveryNoteSchema));
    }
}
