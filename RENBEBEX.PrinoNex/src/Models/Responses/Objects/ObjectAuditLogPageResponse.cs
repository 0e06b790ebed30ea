/*
 * One page of audit log rows, starting as an empty list, plus a long LastRow value.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Objects;
public class ObjectAuditLogPageResponse
{
    public IEnumerable<ObjectAuditLogResponse> Data { get; set; } = new List<ObjectAuditLogResponse>();
    public long LastRow { get; set; }
}
