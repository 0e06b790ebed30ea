/*
 * Reads the audit history entries for one aggregate.
 */
using RENBEBEX.BOL.Domain.Audits;

namespace RENBEBEX.BOL.Interfaces.Managers.Calculations;

public interface IAggregateAuditHistoryManager
{
    Task<IEnumerable<AuditHistory>> GetHistoryAsync(int aggregateId);
}
