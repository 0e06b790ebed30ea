/*
 * Declares recording an EmailRuleMatch, returning nothing to the caller.
 */
using RENBEBEX.BOL.Domain.Emails;

namespace RENBEBEX.BOL.Interfaces.Repositories.Gateway.Emails
{
    public interface IEmailRuleMatchRepository
    {
        Task AddAsync(EmailRuleMatch emailRuleMatch);
    }
}
