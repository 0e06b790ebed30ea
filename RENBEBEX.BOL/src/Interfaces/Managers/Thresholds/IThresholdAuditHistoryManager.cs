/*
 * Declares the audit-history read for a single threshold ID.
 */
using RENBEBEX.BOL.Domain.Audits;

namespace RENBEBEX.BOL.Interfaces.Managers.Thresholds
{
    public interface IThresholdAuditHistoryManager
    {
        Task<IEnumerable<AuditHistory>> GetHistoryAsync(int id);
    }
}
