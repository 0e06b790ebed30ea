/*
 * Declares the audit-history read for a user, keyed by both Guid and user name.
 */
using RENBEBEX.BOL.Domain.Audits;

namespace RENBEBEX.BOL.Interfaces.Managers.Users
{
    public interface IUserAuditManager
    {
        Task<IEnumerable<AuditHistory>> GetHistoryAsync(Guid userId, string userName);
    }
}
