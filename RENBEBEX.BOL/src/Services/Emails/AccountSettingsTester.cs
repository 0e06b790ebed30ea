/*
 * Checks a mail account's settings by connecting to its incoming server and by sending a test
 * message through its outgoing server. It gathers the outcome into an EmailTestResult instead of
 * throwing. Test runs both checks, while TestOutgoingEmail runs only the send check, with
 * caller-chosen resource keys for the subject and body. Each check sits in its own try block, so a
 * failure in one is recorded as an exception message and does not stop the other. Servers come
 * from injected factories chosen by the settings, and the message text comes from the translation
 * service.
 */
using System;
using RENBEBEX.BOL.Domain.Emails;
using RENBEBEX.BOL.Interfaces.Services.Emails;
using RENBEBEX.BOL.Interfaces.Services.Translations;

namespace RENBEBEX.BOL.Services.Emails
{
    public class AccountSettingsTester : IAccountSettingsTester
    {
        private readonly ITranslationService _translationService;
        private readonly IIncomingEmailServerFactory _incomingEmailServerFactory;
        private readonly IOutgoingEmailServerFactory _outgoingEmailServerFactory;

        public AccountSettingsTester(ITranslationService translationService, IIncomingEmailServerFactory incomingEmailServerFactory, IOutgoingEmailServerFactory outgoingEmailServerFactory)
        {
            _translationService = translationService;
            _incomingEmailServerFactory = incomingEmailServerFactory;
            _outgoingEmailServerFactory = outgoingEmailServerFactory;
        }
        /// <summary>
        /// Uses fixed resource keys for the test message. The incoming check runs first, and
        /// IncomingConnected is set only when connect, id listing and disconnect all complete
        /// without throwing.
        /// </summary>
        public EmailTestResult Test(AccountSettings settings, string email)
        {
            EmailTestResult result = new();
            try
            {
                IncomingTest(settings);
                result.IncomingConnected = true;
            }
            catch (Exception ex)
            {
                result.IncomingMessage = ex.Message;
            }
            try
            {
                var sendReceipt = OutgoingTest(settings, email, "EmailTestSMTPSubject", "EmailTestSMTPBody");
                // A null receipt leaves the outgoing fields at their defaults, so OutgoingMessage
                // is only filled from a receipt or from an exception.
                if (sendReceipt != null)
                {
                    result.OutgoingSent = sendReceipt.Sent;
                    result.OutgoingMessage = sendReceipt.Details;
                }
            }
            catch (Exception ex)
            {
                result.OutgoingMessage = ex.Message;
            }
            return result;
        }

        /// <summary>
        /// Follows the same send path as the second half of Test but skips the incoming check, so
        /// IncomingConnected and IncomingMessage stay at their defaults.
        /// </summary>
        public EmailTestResult TestOutgoingEmail(AccountSettings settings, string email, string testEmailSubjectResourceKey, string testEmailBodyResourceKey)
        {
            EmailTestResult result = new();
            try
            {
                var sendReceipt = OutgoingTest(settings, email, testEmailSubjectResourceKey, testEmailBodyResourceKey);
                if (sendReceipt != null)
                {
                    result.OutgoingSent = sendReceipt.Sent;
                    result.OutgoingMessage = sendReceipt.Details;
                }
            }
            catch (Exception ex)
            {
                result.OutgoingMessage = ex.Message;
            }
            return result;
        }

        private void IncomingTest(AccountSettings settings)
        {
            // The using declaration disposes the server when the method ends, including when
            // Connect or GetIds throws.
            using var emailServer = _incomingEmailServerFactory.GetServer(settings);
            emailServer.Connect(settings);
            // Listing message ids makes the test exchange data with the server after connecting;
            // the ids themselves are discarded.
            emailServer.GetIds();
            emailServer.Disconnect();
        }

        /// <summary>
        /// The message is built before a server is requested, so a translation failure throws
        /// before any connection is made. The result is null only if Send returns null.
        /// </summary>
        private SendReceipt? OutgoingTest(AccountSettings settings, string emailAddress, string subjectResourceKey, string bodyResourceKey)
        {
            var outgoingEmail = CreateEmail(settings, emailAddress, subjectResourceKey, bodyResourceKey);
            SendReceipt? sendReceipt = null;
            using (var emailServer = _outgoingEmailServerFactory.GetServer(settings))
            {
                emailServer.Connect(settings);
                sendReceipt = emailServer.Send(outgoingEmail);
            }
            return sendReceipt;
        }

        /// <summary>
        /// Sender address and name come from the account's outgoing settings, and the single
        /// recipient is the address being tested.
        /// </summary>
        private OutgoingEmail CreateEmail(AccountSettings settings, string emailAddress, string subjectResourceKey, string bodyResourceKey)
        {
            return new()
            {
                Body = _translationService.GetTranslation(bodyResourceKey),
                SenderEmailAddress = settings.OutgoingFromEmail,
                SenderName = settings.OutgoingFromName,
                Subject = _translationService.GetTranslation(subjectResourceKey),
                Recipients = { new() { Email = emailAddress } }
            };
        }
    }
}
