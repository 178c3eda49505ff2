/*
 * Holds one plant's settings row: identity fields, printer and copy count, retention, and folder
 * paths. ConfigMap makes the identity fields required and caps their length, and the MaxLength
 * attributes here cap the rest.
 */
using System.ComponentModel.DataAnnotations;

namespace EPOD.Models
{
	public class Config
	{
		public int Id { get; set; }
		public string ConfigId { get; set; } = "DEFAULT";
		public string PlantCode { get; set; }
		public string Name { get; set; }
		public string Type { get; set; }

		[MaxLength(200)]
		public string ContactInfo { get; set; }

		[MaxLength(200)]
		public string CompanyInfo { get; set; }

		[MaxLength(255)]
		public string DefaultPrinter { get; set; }
		public bool PrintAutomatically { get; set; }
		/// <summary>
		/// Three copies apply to new objects until a stored value replaces it on load.
		/// </summary>
		public int NumberOfCopies { get; set; } = 3;
		public int RetentionPeriod { get; set; }
		
		[MaxLength(255)]
		public string PendingFolder { get; set; }
		[MaxLength(255)]
		public string ProcessedFolder { get; set; }
		public string HODIMDatabaseName { get; set; } = "HODIM";
	}
}
