/*
 * Saves incoming emails with their attachments, records an importer log entry for the outcome, and
 * passes lookups of emails and log entries through to their repositories. SaveAsync treats a
 * returned id of 0 as a failed save. It turns any exception from the save steps into a log entry,
 * so callers learn of a failure only through a return value of 0.
 */
using RENBEBEX.BOL.Domain.Emails;
using RENBEBEX.BOL.Domain.Enums.Emails;
using RENBEBEX.BOL.Interfaces.Managers.Emails;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Emails;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Managers.Emails
{
    public class EmailImporterManager : IEmailImporterManager
    {
        private readonly IIncomingEmailRepository _incomingEmailRepository;
        private readonly IIncomingEmailAttachmentRepository _incomingEmailAttachmentRepository;
        private readonly IEmailImporterLogRepository _emailImporterLogRepository;

        public EmailImporterManager(
            IIncomingEmailRepository incomingEmailRepository,
            IIncomingEmailAttachmentRepository incomingEmailAttachmentRepository,
            IEmailImporterLogRepository emailImporterLogRepository)  
        {
            _incomingEmailRepository = incomingEmailRepository;
            _incomingEmailAttachmentRepository = incomingEmailAttachmentRepository;
            _emailImporterLogRepository = emailImporterLogRepository;
        }

        public Task<IncomingEmail> GetByExternalIdAsync(string externalId, DateTime? receivedDate)
        {
            return _incomingEmailRepository.GetByExternalIdAsync(externalId, receivedDate);
        }

        /// <summary>
        /// Exceptions thrown in the try block are logged and not rethrown; only a failure of the
        /// log write in the catch block reaches the caller.
        /// </summary>
        public async Task<int> SaveAsync(IncomingEmail incomingEmail)
        {
            var id = 0;

            try
            {
                id = await _incomingEmailRepository.SaveAsync(incomingEmail).ConfigureAwait(false);

                // Attachments are saved one at a time with the new email id, so none are saved
                // when the email was not. An empty AttachedFiles list leads straight to the
                // EmailWasReceived entry.
                if (id != 0)
                {
                    foreach (var attachedFile in incomingEmail.AttachedFiles)
                    {
                        await _incomingEmailAttachmentRepository.SaveAsync(id, attachedFile).ConfigureAwait(false);
                    }

                    await _emailImporterLogRepository.AddAsync(new()
                    {
                        IncomingEmailId = id,
                        MessageType = LogMessage.EmailWasReceived
                    }).ConfigureAwait(false);
                }
                else
                {
                    // This path logs the fixed error number 3 together with the email's UniqueId,
                    // whereas the catch block logs the exception's HResult.
                    await _emailImporterLogRepository.AddAsync(new()
                    {
                        Description = "Failed to save " + incomingEmail.UniqueId,
                        MessageType = LogMessage.UnknownErrorOccurred,
                        ErrorNumber = 3,
                    }).ConfigureAwait(false);
                }
            }
            catch (Exception exc)
            {
                var ex = exc;
                id = 0;

                // Only one level is unwrapped: the message and HResult of the first inner
                // exception are logged when it exists, and deeper ones are not followed.
                if (exc.InnerException != null)
                {
                    ex = exc.InnerException;
                }

                await _emailImporterLogRepository.AddAsync(new()
                {
                    MessageType = LogMessage.UnknownErrorOccurred,
                    Description = ex.Message,
                    ErrorNumber = ex.HResult,
                }).ConfigureAwait(false);
            }

            // Is 0 if any call above threw, even when the e-mail, attachments or the log entry had
            // already been written.
            return id;
        }  

        /// <summary>
        /// Returns the importer log entries for one email id, whereas GetLogAsync filters by a date
        /// range and a search text.
        /// </summary>
        public Task<IEnumerable<EmailImporterEmailLog>> GetAsync(int emailId)
        {
            return _emailImporterLogRepository.GetAsync(emailId);
        }

        public Task<IEnumerable<EmailImporterEmailLog>> GetLogAsync(DateTime fromDate, DateTime toDate, string search)
        {
            return _emailImporterLogRepository.GetLogAsync(fromDate, toDate, search);
        }

        public Task<DateTime?> GetLastRunDateAsync()
        {
            return _emailImporterLogRepository.GetLastRunDateAsync();
        }
    }
}
