/*
 * Reads the audit history entries for one batch by id.
 */
using RENBEBEX.BOL.Domain.Audits;

namespace RENBEBEX.BOL.Interfaces.Managers.Batches;

public interface IBatchAuditHistoryManager
{
    Task<IEnumerable<AuditHistory>> GetHistoryAsync(int batchId);
}
