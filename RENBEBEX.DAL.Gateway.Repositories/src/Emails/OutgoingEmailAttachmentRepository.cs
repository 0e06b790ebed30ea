/*
 * Lists the attachments of one outgoing email by its id, mapping the rows from
 * ListOutgoingEmailAttachments into OutgoingEmailAttachment domain objects inside
 * AsyncHelper.Async.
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
    public class OutgoingEmailAttachmentRepository : BaseRepository, IOutgoingEmailAttachmentRepository
    {

            /// <summary>
            /// Injected mapper, used only to convert the attachment result rows in GetForAsync.
            /// </summary>
            private readonly IMapper _mapper;

            public OutgoingEmailAttachmentRepository(Lazy<GatewayContext> lazyContext,
                                       IMapper mapper)
                : base(lazyContext)
            {
                _mapper = mapper;
            }

            public Task<IEnumerable<OutgoingEmailAttachment>> GetForAsync(int emailId)
            {
                return AsyncHelper.Async(() =>
                {
                    // The email id is not validated here before the context call.
                    var result = Context.ListOutgoingEmailAttachments(emailId);
                    return _mapper.Map<IEnumerable<OutgoingEmailAttachment>>(result);
                });
            }
        }
    }
