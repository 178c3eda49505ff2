namespace EPOD.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed partial class DeliveryNoteImportStatus : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(DeliveryNoteImportStatus));
        
        string IMigrationMetadata.Id
        {
            get { return "201803080901527_v1.04"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
    }
}
