namespace EPOD.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class AddDefaultPrinterToConfig : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AddDefaultPrinterToConfig));
        
        string IMigrationMetadata.Id
        {
            get { return "201803081249474_v1.05"; }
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
            AddColumn("dbo.Config", "DefaultPrinter", c => c.String(maxLength: 255));
        }
        
        public override void Down()
        {
            DropColumn("dbo.Config", "DefaultPrinter");
        }
    }
}
