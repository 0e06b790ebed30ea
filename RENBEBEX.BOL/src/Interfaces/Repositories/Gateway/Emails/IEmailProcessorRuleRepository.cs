using RENBEBEX.BOL.ClientData.Emails;
using RENBEBEX.BOL.Domain.Emails;
using System;
using System.Threading.Tasks;
using EmailRule = RENBEBEX.BOL.Domain.Emails.EmailRule;

namespace RENBEBEX.BOL.Interfaces.Repositories.Gateway.Emails
{
    /// <summary>
    /// Contract for saving email processing rules and recording which rules matched.
    /// </summary>
    public interface IEmailProcessorRuleRepository
    {
        /// <summary>
        /// Adds the rule match.
        /// </summary>
        /// <param name="ruleMatch">The rule match.</param>
        Task AddRuleMatchAsync(EmailRuleMatch ruleMatch);

        /// <summary>
        /// Saves the email rule.
        /// </summary>
        /// <param name="rule">The rule.</param>
        /// <param name="updatingUserId">The updating user identifier.</param>
        Task<int> SaveEmailRuleAsync(EmailRule rule, Guid updatingUserId);
    }
}
