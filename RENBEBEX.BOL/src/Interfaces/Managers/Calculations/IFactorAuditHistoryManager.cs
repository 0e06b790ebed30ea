/*
 * Reads the audit history entries for one factor.
 */
using RENBEBEX.BOL.Domain.Audits;

namespace RENBEBEX.BOL.Interfaces.Managers.Calculations;

public interface IFactorAuditHistoryManager
{
    Task<IEnumerable<AuditHistory>> GetHistoryAsync(int factorId);
}
