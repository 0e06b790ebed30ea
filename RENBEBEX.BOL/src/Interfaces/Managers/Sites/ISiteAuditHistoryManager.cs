/*
 * Declares the audit-history read for a single site ID.
 */
using RENBEBEX.BOL.Domain.Audits;

namespace RENBEBEX.BOL.Interfaces.Managers.Sites
{
    public interface ISiteAuditHistoryManager
    {
        Task<IEnumerable<AuditHistory>> GetHistoryAsync(int siteId);
    }
}
