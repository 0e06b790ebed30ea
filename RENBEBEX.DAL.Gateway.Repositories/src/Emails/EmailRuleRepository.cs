/*
 * Email rules and their import summary in the gateway database. Every method wraps a single
 * GatewayContext call in AsyncHelper.Async and, for reads, maps the result through AutoMapper to
 * EmailRule or ImportSummaryItem. Deleted rules are read through a separate procedure, and
 * RestoreAsync takes only the rule id. SaveAsync is the only method that reshapes data before
 * storing it.
 */
using AsyncHelper = RENBEBEX.DAL.AsyncHelper;
using AutoMapper;
using RENBEBEX.BOL.Attributes;
using RENBEBEX.BOL.Domain.Emails;
using RENBEBEX.BOL.Domain.Importing;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Emails;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Gateway.Repositories.Emails
{
    [RegisterInService]
    public class EmailRuleRepository : BaseRepository, IEmailRuleRepository
    {
        private readonly IMapper _mapper;

        public EmailRuleRepository(Lazy<GatewayContext> lazyContext, IMapper mapper) : base(lazyContext)
        {
            _mapper = mapper;
        }

        public Task<IEnumerable<EmailRule>> GetAllAsync()
        {
            return AsyncHelper.Async(() =>
            {
                var resultSet = Context.GetEmailRules();
                return _mapper.Map<IEnumerable<EmailRule>>(resultSet);
            });
        }

        /// <summary>
        /// Reads rules through GetDeletedEmailRules, not GetEmailRules, so the rules listed here
        /// are the ones RestoreAsync takes by id.
        /// </summary>
        public Task<IEnumerable<EmailRule>> GetAllDeletedAsync()
        {
            return AsyncHelper.Async(() =>
            {
                var resultSet = Context.GetDeletedEmailRules();
                return _mapper.Map<IEnumerable<EmailRule>>(resultSet);
            });
        }

        /// <summary>
        /// Flattens the Senders and FileTypes lists into comma-joined strings of their Value
        /// fields, so senders "a" and "b" become "a,b" and an empty list becomes an empty string.
        /// The two false arguments are the same on every call. The match-type enum is narrowed to
        /// byte. It returns whatever int SaveEmailRule returns.
        /// </summary>
        public Task<int> SaveAsync(EmailRule rule, RENBEBEX.BOL.Domain.Users.UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                return Context.SaveEmailRule(rule.Id, rule.Name, userPrincipalities.GetUpdateParameters(),
                    string.Join(",", rule.Senders.Select(x => x.Value)), rule.Subject, rule.BodyText,
                    string.Join(",", rule.FileTypes.Select(x => x.Value)),
                    rule.DatabaseId, rule.ImporterId, false, false,
                    (byte)rule.EmailRuleSubjectNameMatchType);
            });
        }

        /// <summary>
        /// Both dates go to EmailRuleSummary unchanged, and the rows are mapped to
        /// ImportSummaryItem.
        /// </summary>
        public Task<IEnumerable<ImportSummaryItem>> ImportSummaryAsync(DateTime fromDate, DateTime toDate)
        {
            return AsyncHelper.Async(() =>
            {
                var resultSet = Context.EmailRuleSummary(fromDate, toDate);
                return _mapper.Map<IEnumerable<ImportSummaryItem>>(resultSet);
            });
        }

        public Task<EmailRule> GetAsync(int ruleId)
        {
            return AsyncHelper.Async(() =>
            {
                var resultSet = Context.GetEmailRule(ruleId);
                return _mapper.Map<EmailRule>(resultSet);
            });
        }

        public Task<EmailRule> GetByNameAsync(string name)
        {
            return AsyncHelper.Async(() =>
            {
                var resultSet = Context.GetEmailRuleByName(name);
                return _mapper.Map<EmailRule>(resultSet);
            });
        }

        /// <summary>
        /// Passes only the rule id, and RestoreAsync below takes the same id.
        /// </summary>
        public Task DeleteAsync(int ruleId)
        {
            return AsyncHelper.Async(() =>
            {
                Context.DeleteEmailRule(ruleId);
            });
        }

        public Task RestoreAsync(int ruleId)
        {
            return AsyncHelper.Async(() =>
            {
                Context.RestoreEmailRule(ruleId);
            });
        }
    }
}
