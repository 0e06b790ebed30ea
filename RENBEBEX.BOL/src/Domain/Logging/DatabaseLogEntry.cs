/*
 * Carries one log record: message, error number, location, source, severity, version, optional
 * parent id and process name, with required members set on creation.
 */
namespace RENBEBEX.BOL.Domain.Logging
{
	public class DatabaseLogEntry
	{
		public required string Message { get; set; }
		public int ErrorNumber { get; set; }
		public required string Location { get; set; }
		public required string Source { get; set; }
		public byte Severity { get; set; }
		public required string VersionNumber { get; set; }
		public long? ParentId { get; set; }
		public required string ProcessName { get; set; }
	}
}
