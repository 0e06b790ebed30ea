/*
 * One object-level audit log entry: the object's type, type name, long id and name, the kind of
 * log entry, its date, the updating user, the object's current status, and whether it can be
 * accessed.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;

namespace RENBEBEX.PrinoNex.Models.Responses.Objects;
public class ObjectAuditLogResponse
{
    public int Id { get; set; }
    public ObjectType ObjectType { get; set; }
    public string? ObjectTypeName { get; set; }

    public long ObjectId { get; set; }
    public LogEntryType LogEntryType { get; set; }
    public string? ObjectName { get; set; }
    public DateTime LogDate { get; set; }
    public int? UpdateUserId { get; set; }
    public string? UpdateUserName { get; set; }
    public Status CurrentStatus { get; set; }

    public bool CanBeAccessed { get; set; }
}
