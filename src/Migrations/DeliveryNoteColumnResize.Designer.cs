namespace EPOD.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed partial class DeliveryNoteColumnResize : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(DeliveryNoteColumnResize));
        
        string IMigrationMetadata.Id
        {
            get { return "201803070850551_v1.03"; }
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
