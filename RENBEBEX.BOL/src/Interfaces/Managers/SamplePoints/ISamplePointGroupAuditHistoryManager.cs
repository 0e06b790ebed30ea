/*
 * Async read-only contract that returns audit history entries for one sample point group,
 * identified by its id.
 */
using RENBEBEX.BOL.Domain.Audits;

namespace RENBEBEX.BOL.Interfaces.Managers.SamplePoints;

public interface ISamplePointGroupAuditHistoryManager
{
    Task<IEnumerable<AuditHistory>> GetHistoryAsync(int samplePointGroupId);
}
