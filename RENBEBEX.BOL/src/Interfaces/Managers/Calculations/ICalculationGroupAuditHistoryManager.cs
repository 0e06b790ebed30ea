/*
 * Reads the audit history entries for one calculation group.
 */
using RENBEBEX.BOL.Domain.Audits;

namespace RENBEBEX.BOL.Interfaces.Managers.Calculations;

public interface ICalculationGroupAuditHistoryManager
{
    Task<IEnumerable<AuditHistory>> GetHistoryAsync(int calculationGroupId);
}
