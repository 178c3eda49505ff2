namespace EPOD.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class AddXmlContentToDeliveryNote : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AddXmlContentToDeliveryNote));
        
        string IMigrationMetadata.Id
        {
            get { return "201803160912531_v1.12"; }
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
            AddColumn("dbo.DeliveryNote", "XmlContent", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.DeliveryNote", "XmlContent");
        }
    }
}
