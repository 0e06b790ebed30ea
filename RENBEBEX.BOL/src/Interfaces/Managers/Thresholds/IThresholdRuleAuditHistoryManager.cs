/*
 * Declares the audit-history read for a single threshold rule ID.
 */
using RENBEBEX.BOL.Domain.Audits;

namespace RENBEBEX.BOL.Interfaces.Managers.Thresholds
{
    public interface IThresholdRuleAuditHistoryManager
    {
        Task<IEnumerable<AuditHistory>> GetHistoryAsync(int id);
    }
}
