using AutoMapper;
using RENBEBEX.BOL.Domain.Emails;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Emails;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Gateway.Repositories.Emails
{
    /// <summary>
    /// Reads the auto reply log. An auto reply is an outgoing email of the alert recipient log, so
    /// the same context calls serve it.
    /// </summary>
    public class AutoResponderEmailRepository : BaseRepository, IAutoResponderEmailRepository
    {
        private readonly IMapper _mapper;

        public AutoResponderEmailRepository(Lazy<GatewayContext> lazyContext, IMapper mapper) : base(lazyContext)
        {
            _mapper = mapper;
        }

        public Task<IEnumerable<OutgoingEmail>> GetLogAsync(DateTime startDate, DateTime endDate)
        {
            return AsyncHelper.Async(() =>
            {
                var result = Context.GetAlertRecipientLog(startDate, endDate);
                return _mapper.Map<IEnumerable<OutgoingEmail>>(result);
            });
        }

        public Task<Email> GetAsync(int id)
        {
            return AsyncHelper.Async(() =>
            {
                var result = Context.GetAlertRecipientEmail(id);
                return _mapper.Map<Email>(result);
            });
        }
    }
}
