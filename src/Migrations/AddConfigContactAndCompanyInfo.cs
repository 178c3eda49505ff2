namespace EPOD.Migrations {
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class AddConfigContactAndCompanyInfo : DbMigration, IMigrationMetadata {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AddConfigContactAndCompanyInfo));
        
        string IMigrationMetadata.Id {
            get { return "201802261533225_v1.01"; }
        }
        
        string IMigrationMetadata.Source {
            get { return null; }
        }
        
        string IMigrationMetadata.Target {
            get { return Resources.GetString("Target"); }
        }
        
        public override void Up() {
            AddColumn("dbo.Config", "ContactInfo", c => c.String(maxLength: 200));
            AddColumn("dbo.Config", "CompanyInfo", c => c.String(maxLength: 200));
        }
        
        public override void Down() {
            DropColumn("dbo.Config", "CompanyInfo");
            DropColumn("dbo.Config", "ContactInfo");
        }
    }
}
