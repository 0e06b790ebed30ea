/*
 * Declares the audit-history read for a single site group ID.
 */
using RENBEBEX.BOL.Domain.Audits;

namespace RENBEBEX.BOL.Interfaces.Managers.Sites
{
    public interface ISiteGroupAuditHistoryManager
    {
        Task<IEnumerable<AuditHistory>> GetHistoryAsync(int siteGroupId);
    }
}
