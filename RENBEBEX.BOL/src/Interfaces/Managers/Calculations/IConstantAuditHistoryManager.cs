/*
 * Reads the audit history entries for one constant.
 */
using RENBEBEX.BOL.Domain.Audits;

namespace RENBEBEX.BOL.Interfaces.Managers.Calculations;

public interface IConstantAuditHistoryManager
{
    Task<IEnumerable<AuditHistory>> GetHistoryAsync(int constantId);
}
