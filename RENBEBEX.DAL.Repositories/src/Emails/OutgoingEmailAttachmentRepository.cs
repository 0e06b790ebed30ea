/*
 * Lists the attachments of one outgoing email. It calls the usp_Email_ListAttachment routine on
 * DataDBContext inside AsyncHelper.Async and maps the rows to OutgoingEmailAttachment objects with
 * AutoMapper.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Emails;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Emails;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.Emails
{
    public class OutgoingEmailAttachmentRepository : BaseRepository, IOutgoingEmailAttachmentRepository
    {
        private readonly IMapper _mapper;

        public OutgoingEmailAttachmentRepository(Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext)
        {
            _mapper = mapper;
        }

        /// <summary>
        /// The returned task completes with the mapped sequence; nothing is filtered or reordered
        /// beyond what the routine returns.
        /// </summary>
        public Task<IEnumerable<OutgoingEmailAttachment>> ForEmailAsync(int emailId)
        {
            return AsyncHelper.Async(() =>
            {
                var attachments = Context.usp_Email_ListAttachment(emailId);
                return _mapper.Map<IEnumerable<OutgoingEmailAttachment>>(attachments);
            });
        }
    }
}
