/*
 * Filters an object audit log by date range and by optional object type, entry type and user,
 * selecting a row window from StartRow to EndRow.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.Objects;

using RENBEBEX.BOL.Domain.Enums.Objects;

public class ObjectAuditLogRequest {
	public DateTime StartDate { get; set; }
	public DateTime EndDate { get; set; }
	public ObjectType? ObjectType { get; set; }
	public LogEntryType? LogEntryType { get; set; }
	public int? UserId { get; set; }
	public long StartRow { get; set; }
	public long EndRow { get; set; }
}
