/*
 * Reads and saves the recipients of one auto reply email through the gateway context's outgoing
 * email recipient calls, and maps the rows to EmailRecipient with AutoMapper. Each method wraps
 * its synchronous context call in AsyncHelper.Async. The context comes from the
 * Lazy<GatewayContext> handed to BaseRepository.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Emails;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Emails;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Gateway.Repositories.Emails
{
    /// <summary>
    /// The recipients of an auto reply, which is an outgoing email, through the outgoing email
    /// recipient calls.
    /// </summary>
    public class AutoResponderEmailRecipientRepository : BaseRepository, IAutoResponderEmailRecipientRepository
    {
        /// <summary>
        /// Maps the context's recipient rows onto the EmailRecipient domain type.
        /// </summary>
        private readonly IMapper _mapper;

        public AutoResponderEmailRecipientRepository(Lazy<GatewayContext> lazyContext, IMapper mapper) : base(lazyContext)
        {
            _mapper = mapper;
        }

        /// <summary>
        /// Lists every recipient row of the email with this emailId, mapped as a collection.
        /// </summary>
        public Task<IEnumerable<EmailRecipient>> ForEmailAsync(int emailId)
        {
            return AsyncHelper.Async(() =>
            {
                var result = Context.ListOutgoingEmailRecipients(emailId);
                return _mapper.Map<IEnumerable<EmailRecipient>>(result);
            });
        }

        /// <summary>
        /// Looks up one recipient row by its own id, not by the email id.
        /// </summary>
        public Task<EmailRecipient> GetAsync(int id)
        {
            return AsyncHelper.Async(() =>
            {
                var result = Context.GetOutgoingEmailRecipient(id);
                return _mapper.Map<EmailRecipient>(result);
            });
        }

        public Task<int> SaveAsync(EmailRecipient emailRecipient)
        {
            return AsyncHelper.Async(() =>
            {
                // Arguments are positional, so their order must match the context's parameters.
                // The context's int result is passed back unchanged.
                return Context.SaveOutgoingEmailRecipient(emailRecipient.Id, emailRecipient.EmailId, emailRecipient.ContactId, emailRecipient.Attempts, emailRecipient.Status, emailRecipient.LastAttempt, emailRecipient.CCAllEmails, emailRecipient.Message, emailRecipient.IsSMS);
            });
        }
    }
}
