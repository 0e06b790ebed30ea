/*
 * Reads and saves the recipients of outgoing emails through the usp_Email and usp_EmailRecipient
 * routines on DataDBContext, each call wrapped in AsyncHelper.Async. Reads map rows to
 * OutgoingEmailRecipient with AutoMapper, and saving returns the routine's int result.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Emails;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Emails;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.Emails
{
    public class OutgoingEmailRecipientRepository : BaseRepository, IOutgoingEmailRecipientRepository
    {
        private readonly IMapper _mapper;

        public OutgoingEmailRecipientRepository(Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext)
        {
            _mapper = mapper;
        }

        public Task<IEnumerable<OutgoingEmailRecipient>> ForEmailAsync(int emailId)
        {
            return AsyncHelper.Async(() =>
            {
                var recipients = Context.usp_Email_ListRecipients(emailId);
                return _mapper.Map<IEnumerable<OutgoingEmailRecipient>>(recipients);
            });
        }

        /// <summary>
        /// Loads a single recipient by its own id, whereas ForEmailAsync lists every recipient of
        /// one email.
        /// </summary>
        public Task<OutgoingEmailRecipient> GetAsync(int id)
        {
            return AsyncHelper.Async(() =>
            {
                var recipient = Context.usp_EmailRecipient_Load(id);
                return _mapper.Map<OutgoingEmailRecipient>(recipient);
            });
        }

        public Task<int> SaveAsync(OutgoingEmailRecipient emailRecipient)
        {
            return AsyncHelper.Async(() =>
            {
                // The arguments are positional, so their order must match usp_EmailRecipient_Save:
                // Id, EmailId, ContactId, Attempts, Status, LastAttempt, CCAllEmails, Message,
                // IsSMS.
                return Context.usp_EmailRecipient_Save(emailRecipient.Id, emailRecipient.EmailId, emailRecipient.ContactId, emailRecipient.Attempts, emailRecipient.Status,
                    emailRecipient.LastAttempt, emailRecipient.CCAllEmails, emailRecipient.Message, emailRecipient.IsSMS);
            });
        }
    }
}
