namespace EPOD.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class AddHodimDatabaseNameToConfig : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AddHodimDatabaseNameToConfig));
        
        string IMigrationMetadata.Id
        {
            get { return "201803130439237_v1.09"; }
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
            AddColumn("dbo.Config", "HODIMDatabaseName", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.Config", "HODIMDatabaseName");
        }
    }
}
