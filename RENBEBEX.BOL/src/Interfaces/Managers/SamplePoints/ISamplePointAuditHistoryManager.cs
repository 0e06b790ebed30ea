/*
 * Async read-only contract that returns audit history entries for one sample point, identified by
 * its integer id.
 */
using RENBEBEX.BOL.Domain.Audits;

namespace RENBEBEX.BOL.Interfaces.Managers.SamplePoints;

public interface ISamplePointAuditHistoryManager
{
    Task<IEnumerable<AuditHistory>> GetHistoryAsync(int samplePointId);
}
