namespace EPOD.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class AddTerminalIdToDeliveryNote : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AddTerminalIdToDeliveryNote));
        
        string IMigrationMetadata.Id
        {
            get { return "201803230605247_v1.13"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        public override void Up()
        {
            AddColumn("dbo.DeliveryNote", "TerminalId", c => c.String(maxLength: 10));
        }
        
        public override void Down()
        {
            DropColumn("dbo.DeliveryNote", "TerminalId");
        }
    }
}
