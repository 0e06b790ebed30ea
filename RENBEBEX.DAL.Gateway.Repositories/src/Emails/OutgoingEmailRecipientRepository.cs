/*
 * Reads and saves the recipients of an outgoing email. Each method wraps one GatewayContext call
 * in AsyncHelper.Async, and reads are mapped to OutgoingEmailRecipient through AutoMapper.
 */
using AutoMapper;
using RENBEBEX.BOL.Attributes;
using RENBEBEX.BOL.Domain.Emails;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Emails;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using AsyncHelper = RENBEBEX.DAL.AsyncHelper;

namespace RENBEBEX.DAL.Gateway.Repositories.Emails
{
    [RegisterInService]
    public class OutgoingEmailRecipientRepository : BaseRepository, IOutgoingEmailRecipientRepository
    {
        private readonly IMapper _mapper;

        public OutgoingEmailRecipientRepository(Lazy<GatewayContext> lazyContext, IMapper mapper) : base(lazyContext)
        {
            _mapper = mapper;
        }

        public Task<IEnumerable<OutgoingEmailRecipient>> GetForAsync(int emailId)
        {
            return AsyncHelper.Async(() =>
            {
                var resultSet = Context.ListOutgoingEmailRecipients(emailId);
                return _mapper.Map<IEnumerable<OutgoingEmailRecipient>>(resultSet);
            });
        }

        public Task<OutgoingEmailRecipient> GetAsync(int emailRecipientId)
        {
            return AsyncHelper.Async(() =>
            {
                var resultSet = Context.GetOutgoingEmailRecipient(emailRecipientId);
                return _mapper.Map<OutgoingEmailRecipient>(resultSet);
            });
        }

        /// <summary>
        /// Sends the recipient's delivery state, made up of attempts, status, last attempt time,
        /// the CC flag, the message and the SMS flag, with its email and contact ids. It returns
        /// whatever int SaveOutgoingEmailRecipient returns.
        /// </summary>
        public Task<int> SaveAsync(OutgoingEmailRecipient emailRecipient)
        {
            return AsyncHelper.Async(() =>
            {
                return Context.SaveOutgoingEmailRecipient(emailRecipient.Id, emailRecipient.EmailId, emailRecipient.ContactId, emailRecipient.Attempts, emailRecipient.Status, emailRecipient.LastAttempt, emailRecipient.CCAllEmails, emailRecipient.Message, emailRecipient.IsSMS);
            });
        }
    }
}
