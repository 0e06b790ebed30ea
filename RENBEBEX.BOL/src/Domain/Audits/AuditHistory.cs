/*
 * Records one audit history entry: when and by whom a field of an object changed, the audit type,
 * a value held as int, date or text, and previous and new values as strings. Every field except
 * HistoryId is nullable, so readers must handle gaps.
 */
using RENBEBEX.BOL.Domain.Enums.Auditing;
using RENBEBEX.BOL.Domain.Enums.Objects;

namespace RENBEBEX.BOL.Domain.Audits;

public class AuditHistory
{
    public DateTime? UpdateDate { get; set; }
    public long HistoryId { get; set; }
    public string? UpdateUserName { get; set; }
    public AuditType? AuditType { get; set; }
    public int? ObjectId { get; set; }
    public ObjectType? ObjectType { get; set; }
    public string? Field { get; set; }
    public int? IntValue { get; set; }
    public DateTime? DateValue { get; set; }
    public string? TextValue { get; set; }
    public string? ResourceKey { get; set; }
    public string? NewValue{ get; set; }
    public string? PreviousValue { get; set; }
}
