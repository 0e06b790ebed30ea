/*
 * Stores email rule data through the gateway context. AddRuleMatchAsync records whether a rule
 * matched an incoming email. SaveEmailRuleAsync saves a rule's fields together with the updating
 * user's id and returns the integer that the context's save call yields. Both run inside the Async
 * helper.
 */
using RENBEBEX.BOL.ClientData.Emails;
using RENBEBEX.BOL.Domain.Emails;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Emails;
using System;
using System.Threading.Tasks;
using static RENBEBEX.DAL.AsyncHelper;

namespace RENBEBEX.DAL.Gateway.Repositories.Emails
{
    public class EmailProcessorRuleRepository : BaseRepository, IEmailProcessorRuleRepository
    {
        public EmailProcessorRuleRepository(Lazy<GatewayContext> lazyContext) : base(lazyContext)
        {
        }

        public Task AddRuleMatchAsync(EmailRuleMatch ruleMatch)
        {
            return Async(() =>
            {
                Context.AddEmailRuleMatch(ruleMatch.IncomingEmailId, ruleMatch.EmailRuleId, ruleMatch.Success);
            });
        }

        public Task<int> SaveEmailRuleAsync(EmailRule rule, Guid updatingUserId)
        {
            return Async(() =>
            {
                // The two false arguments are fixed for every save, and the subject match-type
                // enum is cast to byte.
                return Context.SaveEmailRule(rule.RuleID, rule.RuleName, updatingUserId, rule.Senders, rule.Subject, rule.BodyText, rule.FileTypes, rule.DatabaseID, rule.AutoImportFolderID, false, false, (byte)rule.EmailRuleSubjectNameMatchTypeID);
            });
        }
    }
}
