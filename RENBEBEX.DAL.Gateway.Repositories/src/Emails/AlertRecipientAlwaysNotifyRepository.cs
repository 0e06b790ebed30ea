/*
 * Keeps one list of alert recipient email addresses. It reads the list as id/address pairs and
 * adds or removes a single address by its text. Each method wraps one context call in
 * AsyncHelper.Async. The read also passes the stored key/value rows through the injected
 * AutoMapper instance.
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
    public class AlertRecipientAlwaysNotifyRepository : BaseRepository, IAlertRecipientAlwaysNotifyRepository
    {

        /// <summary>
        /// Used only by GetAllAsync, to turn KeyValueResult rows into KeyValuePair&lt;int,
        /// string&gt; entries.
        /// </summary>
        private readonly IMapper _mapper;

        public AlertRecipientAlwaysNotifyRepository(Lazy<GatewayContext> lazyContext,
                                   IMapper mapper)
            : base(lazyContext)
        {
            _mapper = mapper;
        }

        public Task<IEnumerable<KeyValuePair<int, string>>> GetAllAsync()
        {
            return AsyncHelper.Async(() =>
            {
                IEnumerable<KeyValueResult> result = Context.GetAlertRecipientAlwaysNotifyList();
                return _mapper.Map<IEnumerable<KeyValuePair<int, string>>>(result);
            });
        }

        public Task AddAsync(string emailAddress)
        {
            return AsyncHelper.Async(() =>
            {
                Context.AddAlertRecipientAlwaysNotify(emailAddress);
            });
        }

        public Task DeleteAsync(string emailAddress)
        {
            return AsyncHelper.Async(() =>
            {
                // Removal is keyed by the address string, not by the int id that GetAllAsync
                // returns.
                Context.DeleteAlertRecipientAlwaysNotify(emailAddress);
            });
        }
    }
}
