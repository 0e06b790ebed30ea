/*
 * Records whether an email rule matched an incoming email by passing the incoming email id, rule
 * id and success flag of an EmailRuleMatch to one context call inside AsyncHelper.Async; it needs
 * no mapper.
 */
using RENBEBEX.BOL.Attributes;
using RENBEBEX.BOL.Domain.Emails;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Emails;
using System;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Gateway.Repositories.Emails
{
    [RegisterInService]
    public class EmailRuleMatchRepository : BaseRepository, IEmailRuleMatchRepository
    {
        public EmailRuleMatchRepository(Lazy<GatewayContext> lazyContext) : base(lazyContext) { }

        public Task AddAsync(EmailRuleMatch emailRuleMatch)
        {

            return AsyncHelper.Async(() =>
            {
                Context.AddEmailRuleMatch(emailRuleMatch.IncomingEmailId, emailRuleMatch.EmailRuleId, emailRuleMatch.Success);
            });

        }
    }
}
