/*
 * Fluent mapping of Config onto the Config table with Id as the key. ConfigId, PlantCode, Name and
 * Type are required and capped at 20, 15, 60 and 20 characters. The other columns keep their
 * property names and the entity's MaxLength attributes.
 */
using System.Data.Entity.ModelConfiguration;

namespace EPOD.Models.Mapping
{
	public class ConfigMap : EntityTypeConfiguration<Config>
	{
		public ConfigMap()
		{
			HasKey(t => t.Id);
			Property(t => t.ConfigId).IsRequired().HasMaxLength(20);
			Property(t => t.PlantCode).IsRequired().HasMaxLength(15);
			Property(t => t.Name).IsRequired().HasMaxLength(60);
			Property(t => t.Type).IsRequired().HasMaxLength(20);

			ToTable("Config");
			Property(t => t.Id).HasColumnName("Id");
			Property(t => t.ConfigId).HasColumnName("ConfigId");
			Property(t => t.PlantCode).HasColumnName("PlantCode");
			Property(t => t.Name).HasColumnName("Name");
			Property(t => t.Type).HasColumnName("Type");
			Property(t => t.NumberOfCopies).HasColumnName("NumberOfCopies");
		}
	}
}
