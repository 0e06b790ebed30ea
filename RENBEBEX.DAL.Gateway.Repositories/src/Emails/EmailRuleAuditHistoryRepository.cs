/*
 * Returns the audit history recorded for one email rule, mapped into AuditHistory domain objects.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Audits;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Emails;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Gateway.Repositories.Emails
{
    public class EmailRuleAuditHistoryRepository : BaseRepository, IEmailRuleAuditHistoryRepository
    {

        private readonly IMapper _mapper;

        public EmailRuleAuditHistoryRepository(Lazy<GatewayContext> lazyContext,
                                   IMapper mapper)
            : base(lazyContext)
        {
            _mapper = mapper;
        }
        public Task<IEnumerable<AuditHistory>> GetHistoryAsync(int ruleId)
        {
            return AsyncHelper.Async(() =>
            {
                // ToList runs the context query and loads every row inside the async wrapper
                // before mapping, so no query is left for the caller to enumerate later.
                var result = Context.GetAuditHistoryEmailRule(ruleId).ToList();
                return _mapper.Map<IEnumerable<AuditHistory>>(result);
            });
        }
    }
}
