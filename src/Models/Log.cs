/*
 * An error log row. String fields default to empty and CreatedOn defaults to local creation time,
 * so LogMap's required columns get values unless a caller sets null.
 */
using System;

namespace EPOD.Models
{
	public class Log
	{
		public int Id { get; set; }
		public string Name { get; set; } = string.Empty;
		public string Message { get; set; } = string.Empty;
		public string StackTrace { get; set; } = string.Empty;
		public string Username { get; set; } = string.Empty;
		public DateTime CreatedOn { get; set; } = DateTime.Now;
	}
}
