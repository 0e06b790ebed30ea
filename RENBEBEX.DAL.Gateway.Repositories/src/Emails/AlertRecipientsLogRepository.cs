/*
 * Reads the alert recipient email log. GetLogAsync fetches the entries between two dates and
 * GetAsync fetches one stored email by id, each through a single GatewayContext call inside
 * AsyncHelper.Async. The injected mapper turns the results into AlertRecipientLogItem and
 * AlertRecipientEmail domain objects.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Emails;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Emails;
using RENBEBEX.DAL.Gateway.Results.Emails;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Gateway.Repositories.Emails
{
    public class AlertRecipientsLogRepository : BaseRepository, IAlertRecipientsLogRepository
    {

        private readonly IMapper _mapper;

        public AlertRecipientsLogRepository(Lazy<GatewayContext> lazyContext,
                                   IMapper mapper)
            : base(lazyContext)
        {
            _mapper = mapper;
        }
        public Task<IEnumerable<AlertRecipientLogItem>> GetLogAsync(DateTime fromDate, DateTime toDate)
        {
            return AsyncHelper.Async(() =>
            {
                // fromDate and toDate are forwarded unchanged, with no check that fromDate comes
                // before toDate.
                var result = Context.GetAlertRecipientLog(fromDate, toDate);
                return _mapper.Map<IEnumerable<AlertRecipientLogItem>>(result);
            });
        }
        public Task<AlertRecipientEmail> GetAsync(int emailId)
        {
            return AsyncHelper.Async(() =>
            {
                var result = Context.GetAlertRecipientEmail(emailId);
                return _mapper.Map<AlertRecipientEmail>(result);
            });
        }
    }
}
