/*
 * Stores and lists the file attachments of an incoming email, keyed by that email's id. Each call
 * is one GatewayContext call wrapped in AsyncHelper.Async, and reads are mapped to
 * EmailAttachedFile through AutoMapper.
 */
using AutoMapper;
using RENBEBEX.BOL.Attributes;
using RENBEBEX.BOL.Domain.Files;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Emails;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using AsyncHelper = RENBEBEX.DAL.AsyncHelper;

namespace RENBEBEX.DAL.Gateway.Repositories.Emails
{
    [RegisterInService]
    public class IncomingEmailAttachmentRepository : BaseRepository, IIncomingEmailAttachmentRepository
    {
        private readonly IMapper _mapper;

        public IncomingEmailAttachmentRepository(Lazy<GatewayContext> lazyContext, IMapper mapper) : base(lazyContext)
        {
            _mapper = mapper;
        }

        /// <summary>
        /// Sends the file content, name, MIME type and IsVisual flag under the parent email id. It
        /// returns whatever int AddIncomingEmailAttachment returns.
        /// </summary>
        public Task<int> SaveAsync(int incomingEmailId, EmailAttachedFile file)
        {
            return AsyncHelper.Async(() =>
            {
                return Context.AddIncomingEmailAttachment(incomingEmailId, file.File, file.FileName, file.MimeType, file.IsVisual);
            });
        }

        public Task<IEnumerable<EmailAttachedFile>> GetAllAsync(int incomingEmailId)
        {
            return AsyncHelper.Async(() =>
            {
                var resultSet = Context.GetIncomingEmailAttachments(incomingEmailId);
                return _mapper.Map<IEnumerable<EmailAttachedFile>>(resultSet);
            });
        }
    }
}
