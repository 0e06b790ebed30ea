/*
 * Saves an outgoing email with one GatewayContext call wrapped in AsyncHelper.Async.
 */
using AutoMapper;
using RENBEBEX.BOL.Attributes;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Emails;
using System;
using System.Threading.Tasks;
using AsyncHelper = RENBEBEX.DAL.AsyncHelper;

namespace RENBEBEX.DAL.Gateway.Repositories.Emails
{
    [RegisterInService]
    public class OutgoingEmailRepository : BaseRepository, IOutgoingEmailRepository
    {
        private readonly IMapper _mapper;

        public OutgoingEmailRepository(Lazy<GatewayContext> lazyContext, IMapper mapper) : base(lazyContext)
        {
            _mapper = mapper;
        }

        public Task<int> SaveAsync(BOL.Domain.Emails.OutgoingEmail email)
        {
            return AsyncHelper.Async(() =>
            {
                // Only Id, Subject and Body come from the email; the other four arguments are the
                // same constants on every call.
                return Context.SaveOutgoingEmail(email.Id, email.Subject, email.Body, 152, 0, false, null);
            });
        }
    }
}
