/*
 * Maintains the only-sender alert recipient list with the same shape as the other recipient
 * repositories. GetAllAsync maps KeyValueResult rows to id/address pairs, while AddAsync and
 * DeleteAsync pass one address straight to the matching context call. Every call is wrapped in
 * AsyncHelper.Async and uses the context held by BaseRepository.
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
    public class AlertRecipientOnlySenderRepository : BaseRepository, IAlertRecipientOnlySenderRepository
    {

        private readonly IMapper _mapper;

        public AlertRecipientOnlySenderRepository(Lazy<GatewayContext> lazyContext,
                                   IMapper mapper)
            : base(lazyContext)
        {
            _mapper = mapper;
        }
        public Task<IEnumerable<KeyValuePair<int, string>>> GetAllAsync()
        {
            return AsyncHelper.Async(() =>
            {
                IEnumerable<KeyValueResult> result = Context.GetAlertRecipientOnlySenderList();
                return _mapper.Map<IEnumerable<KeyValuePair<int, string>>>(result);
            });
        }

        public Task AddAsync(string emailAddress)
        {
            return AsyncHelper.Async(() =>
            {
                // No trimming or validation happens here; the address reaches the context call
                // exactly as the caller passed it.
                Context.AddAlertRecipientOnlySender(emailAddress);
            });
        }
        
        public Task DeleteAsync(string emailAddress)
        {
            return AsyncHelper.Async(() =>
            {
                Context.DeleteAlertRecipientOnlySender(emailAddress);
            });
        }
    }
}
