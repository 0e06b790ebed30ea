/*
 * Loads the attachments of one outgoing email by its id and maps the returned rows into
 * EmailAttachment domain objects with AutoMapper. The query and the mapping both run inside the
 * Async helper, so callers receive a Task.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Emails;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Emails;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using static RENBEBEX.DAL.AsyncHelper;

namespace RENBEBEX.DAL.Gateway.Repositories.Emails
{
    public class AutoResponderEmailAttachmentRepository : BaseRepository, IAutoResponderEmailAttachmentRepository
    {
        private readonly IMapper _mapper;

        public AutoResponderEmailAttachmentRepository(Lazy<GatewayContext> lazyContext, IMapper mapper) : base(lazyContext)
        {
            _mapper = mapper;
        }

        public Task<IEnumerable<EmailAttachment>> ForEmailAsync(int emailId)
        {
            return Async(() =>
            {
                var results = Context.ListOutgoingEmailAttachments(emailId);

                // The rows are mapped as one collection, so the result holds one EmailAttachment
                // per returned row.
                return _mapper.Map<IEnumerable<EmailAttachment>>(results);
            });
        }
    }
}
