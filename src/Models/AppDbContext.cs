/*
 * Entity Framework context over four tables: config, delivery notes, their lines and logs. A
 * static constructor installs a migrate-to-latest initializer before any instance is created, and
 * OnModelCreating registers the fluent maps that set table names, keys and column limits.
 */
using EPOD.Migrations;
using EPOD.Models.Mapping;
using System.Data.Entity;

namespace EPOD.Models
{
	public class AppDbContext : DbContext
	{
		static AppDbContext()
		{
			Database.SetInitializer<AppDbContext>(new MigrateDatabaseToLatestVersion<AppDbContext, Configuration>());
		}

		/// <summary>
		/// Looks up the connection string named DbContext in the application config file.
		/// </summary>
		public AppDbContext()
			: base("Name=DbContext")
		{
		}

		public DbSet<Config> Configs { get; set; }
		public DbSet<DeliveryNote> DeliveryNotes { get; set; }
		public DbSet<DeliveryNoteLine> DeliveryNoteLines { get; set; }
		public DbSet<Log> Logs { get; set; }

		protected override void OnModelCreating(DbModelBuilder modelBuilder)
		{
			modelBuilder.Configurations.Add(new ConfigMap());
			modelBuilder.Configurations.Add(new DeliveryNoteMap());
			modelBuilder.Configurations.Add(new DeliveryNoteLineMap());
			modelBuilder.Configurations.Add(new LogMap());
		}
	}
}
