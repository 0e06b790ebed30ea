/*
 * Declares reading the audit history entries of one e-mail rule by its id.
 */
using RENBEBEX.BOL.Domain.Audits;

namespace RENBEBEX.BOL.Interfaces.Repositories.Gateway.Emails
{
    public interface IEmailRuleAuditHistoryRepository
    {
        Task<IEnumerable<AuditHistory>?> GetHistoryAsync(int ruleId);
    }
}
