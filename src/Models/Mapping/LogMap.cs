/*
 * Maps Log to the Log table and marks every text column and CreatedOn as required. Only Username
 * gets a length cap, of 100 characters; the other strings have no limit set here.
 */
using System.Data.Entity.ModelConfiguration;

namespace EPOD.Models.Mapping
{
	public class LogMap : EntityTypeConfiguration<Log>
	{
		public LogMap()
		{
			HasKey(t => t.Id);
			ToTable("Log");
			Property(t => t.Id).HasColumnName("Id");
			Property(t => t.Message).HasColumnName("Message").IsRequired();
			Property(t => t.Name).HasColumnName("Name").IsRequired();
			Property(t => t.StackTrace).HasColumnName("StackTrace").IsRequired();
			Property(t => t.Username).HasColumnName("Username").IsRequired().HasMaxLength(100);
			Property(t => t.CreatedOn).HasColumnName("CreatedOn").IsRequired();
		}
	}
}
