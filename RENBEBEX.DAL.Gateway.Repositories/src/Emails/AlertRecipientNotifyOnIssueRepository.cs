/*
 * Reads, adds and deletes the addresses in the notify-on-issue alert recipient list. All three
 * methods use the GatewayContext held by the base class, and each runs one context call inside
 * AsyncHelper.Async. Only the read needs the mapper, to convert KeyValueResult rows into
 * id/address pairs.
 */
using AutoMapper;
using RENBEBEX.BOL.Attributes;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Emails;
using RENBEBEX.DAL.Gateway.Results.Objects;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Gateway.Repositories.Emails
{
    [RegisterInService]
    public class AlertRecipientNotifyOnIssueRepository : BaseRepository, IAlertRecipientNotifyOnIssueRepository
    {

        private readonly IMapper _mapper;

        public AlertRecipientNotifyOnIssueRepository(Lazy<GatewayContext> lazyContext,
                                   IMapper mapper)
            : base(lazyContext)
        {
            _mapper = mapper;
        }
        public Task<IEnumerable<KeyValuePair<int, string>>> GetAllAsync()
        {
            return AsyncHelper.Async(() =>
            {
                IEnumerable<KeyValueResult> result = Context.GetAlertRecipientNotifyOnIssueList();
                // The int key of each pair comes from the stored row, but deleting still takes the
                // address, not this key.
                return _mapper.Map<IEnumerable<KeyValuePair<int, string>>>(result);
            });
        }

        public Task AddAsync(string emailAddress)
        {
            return AsyncHelper.Async(() =>
            {
                Context.AddAlertRecipientNotifyOnIssue(emailAddress);
            });
        }

        public Task DeleteAsync(string emailAddress)
        {
            return AsyncHelper.Async(() =>
            {
                Context.DeleteAlertRecipientNotifyOnIssue(emailAddress);
            });
        }
    }
}
