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
                        TransportId = c.String(nullable: false, maxLength: 20),
                        CompanyId = c.String(nullable: false, maxLength: 15),
                        CompanyName = c.String(nullable: false, maxLength: 60),
                        CompanyAddress = c.String(nullable: false, maxLength: 20),
                        VersionWinPDA = c.Int(nullable: false, defaultValue: 3),
                    })
                .PrimaryKey(t => t.Id);
            
            CreateTable(
                "dbo.DeliveryNoteLine",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        ShipmentNumber = c.String(nullable: false, maxLength: 30),
                        ProductId = c.String(nullable: false, maxLength: 80),
                        PreloadQuantity = c.Double(nullable: false),
                        UnitId = c.String(nullable: false, maxLength: 30),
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
                        Flag = c.String(nullable: false, maxLength: 30, defaultValue: ""),
                        TruckId = c.String(nullable: false),
                        DriverId = c.String(nullable: false, maxLength: 15, defaultValue: ""),
                        SecondDriverId = c.String(nullable: false, maxLength: 15, defaultValue: ""),
                        AssistingDriverId = c.String(nullable: false, maxLength: 15, defaultValue: ""),
                        Guard = c.String(nullable: false, maxLength: 15, defaultValue: ""),
                        TransportCompanyId = c.String(nullable: false, maxLength: 60, defaultValue: ""),
                        TransportCompanyName = c.String(nullable: false, maxLength: 60, defaultValue: ""),
                        TransportCompanyAddress = c.String(nullable: false, maxLength: 60, defaultValue: ""),
                        LoadingStart = c.DateTime(nullable: false),
                        LoadingEnd = c.DateTime(nullable: false),
                        ShipmentNumber = c.String(nullable: false, maxLength: 30, defaultValue: ""),
                        RotationNumber = c.String(nullable: false, maxLength: 60, defaultValue: ""),
                        ShipmentType = c.String(nullable: false, maxLength: 20, defaultValue: ""),
                        PlantName = c.String(nullable: false, maxLength: 80, defaultValue: ""),
                        PlantAddress = c.String(nullable: false, maxLength: 80, defaultValue: ""),
                        PlantCity = c.String(nullable: false, maxLength: 80, defaultValue: ""),
                        PlantState = c.String(nullable: false, maxLength: 10, defaultValue: ""),
                        PlantZipCode = c.String(nullable: false, maxLength: 20, defaultValue: ""),
                        CustomerName = c.String(nullable: false, maxLength: 80, defaultValue: ""),
                        CustomerAddress = c.String(nullable: false, maxLength: 80, defaultValue: ""),
                        CustomerCity = c.String(nullable: false, maxLength: 80, defaultValue: ""),
                        CustomerState = c.String(nullable: false, maxLength: 10, defaultValue: ""),
                        CustomerZipCode = c.String(nullable: false, maxLength: 20, defaultValue: ""),
                        DestinationCity = c.String(nullable: false, maxLength: 80, defaultValue: ""),
                        DestinationCountry = c.String(nullable: false, maxLength: 80, defaultValue: ""),
                        DestinationGPS = c.String(nullable: false, maxLength: 80, defaultValue: ""),
                        DestinationState = c.String(nullable: false, maxLength: 10, defaultValue: ""),
                        DestinationZipCode = c.String(nullable: false, maxLength: 20, defaultValue: ""),
                        PlantId = c.String(nullable: false, maxLength: 80, defaultValue: ""),
                        DestinationId = c.String(nullable: false, maxLength: 20, defaultValue: ""),
                        OperatorId = c.String(nullable: false, maxLength: 80, defaultValue: ""),
                        DestinationName = c.String(nullable: false, maxLength: 45, defaultValue: ""),
                        DestinationDistance = c.Double(nullable: false),
                        DestinationAddress = c.String(maxLength: 40, defaultValue: ""),
                        DestinationLatitude = c.Double(nullable: false),
                        DestinationLongitude = c.Double(nullable: false),
                        MinArrivalTime = c.Time(nullable: false, precision: 7),
                        MaxArrivalTime = c.Time(nullable: false, precision: 7),
                        SignatureConveyor = c.String(nullable: false),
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
