/*
 * Declares one async query returning AuditHistory entries for an email rule by its int id.
 */
using RENBEBEX.BOL.Domain.Audits;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Managers.Emails
{
    public interface IEmailRuleAuditHistoryManager
    {
        Task<IEnumerable<AuditHistory>> GetHistoryAsync(int ruleId);
    }
}
