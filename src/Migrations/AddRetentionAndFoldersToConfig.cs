namespace EPOD.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class AddRetentionAndFoldersToConfig : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AddRetentionAndFoldersToConfig));
        
        string IMigrationMetadata.Id
        {
            get { return "201803131916050_v1.10"; }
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
            AddColumn("dbo.Config", "RetentionPeriod", c => c.Int(nullable: false));
            AddColumn("dbo.Config", "PendingFolder", c => c.String(maxLength: 255));
            AddColumn("dbo.Config", "ProcessedFolder", c => c.String(maxLength: 255));
        }
        
        public override void Down()
        {
            DropColumn("dbo.Config", "ProcessedFolder");
            DropColumn("dbo.Config", "PendingFolder");
            DropColumn("dbo.Config", "RetentionPeriod");
        }
    }
}
