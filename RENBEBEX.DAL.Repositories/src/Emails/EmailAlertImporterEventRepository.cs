/*
 * Keeps track of which importer events are attached to an email alert. It reads them limited to
 * enabled rows, clears them all at once, or adds one event id at a time. Each method wraps a
 * single DataDBContext call in AsyncHelper.Async.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Emails;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Emails;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.Emails
{
    public class EmailAlertImporterEventRepository : BaseRepository, IEmailAlertImporterEventRepository
    {
        private readonly IMapper _mapper;

        public EmailAlertImporterEventRepository(Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext)
        {
            _mapper = mapper;
        }

        public Task<IEnumerable<EmailAlertImporterEvent>> GetForAsync(int emailAlertId)
        {
            return AsyncHelper.Async(() =>
            {
                var importerEvents = Context.GetEmailAlertImporterEvents(emailAlertId, 0);
                // Rows whose bEnabled is false are dropped before mapping, so the caller never
                // sees a disabled event even though the context returned it.
                return _mapper.Map<IEnumerable<EmailAlertImporterEvent>>(importerEvents.Where(x => x.bEnabled == true));
            });
        }

        /// <summary>
        /// Removes every event of the alert in one call. Together with AddAsync, a caller can
        /// rebuild the set by clearing it and then adding each id.
        /// </summary>
        public Task RemoveAllAsync(int emailAlertId)
        {
            return AsyncHelper.Async(() =>
            {
                Context.RemoveAllEmailAlertImporterEvents(emailAlertId);
            });
        }

        public Task AddAsync(int emailAlertId, int importEventId)
        {
            return AsyncHelper.Async(() =>
            {
                Context.AddEmailAlertImporterEvent(emailAlertId, importEventId);
            });
        }
    }
}
