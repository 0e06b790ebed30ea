/*
 * Wraps one page of audit log entries; Data starts as an empty list.
 */
namespace RENBEBEX.BOL.Domain.ObjectLog
{
    public class ObjectAuditLogPage
    {
        public long? LastRow { get; set; }

        public IEnumerable<ObjectAuditLog> Data { get; set; } = new List<ObjectAuditLog>();
    }
}
