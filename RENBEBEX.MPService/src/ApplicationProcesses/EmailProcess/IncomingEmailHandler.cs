/*
 * Stores one downloaded message and its attachments in a site's database, provided the message is
 * dated on or after the account's DownloadFrom. Process saves the message through SaveEmailAsync,
 * writes an EmailSaved log entry and returns true. If anything fails, it rolls back the context
 * and records the failure, and any error raised while doing that is discarded. Detailed failure
 * entries are written only once per message UniqueId, tracked through the incoming email error
 * repository. Attachments are matched by MD5 hash against stored embedded files, so identical
 * content can reuse an existing file record instead of being stored again.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Documents;
using RENBEBEX.BOL.Domain.Emails;
using RENBEBEX.BOL.Domain.Enums.Emails;
using RENBEBEX.BOL.Domain.Files;
using RENBEBEX.BOL.Interfaces.Managers;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Emails;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Files;
using RENBEBEX.DAL.Gateway;
using RENBEBEX.MPService.ApplicationProcesses.EmailProcess.Interfaces;

namespace RENBEBEX.MPService.ApplicationProcesses.EmailProcess
{
    public class IncomingEmailHandler : IIncomingEmailHandler
    {
        private readonly Func<GatewayContext, IIncomingEmailRepository> _funcIncomingEmailRepository;
        private readonly Func<GatewayContext, IEmbeddedFileRepository> _funcEmbeddedFileRepository;
        private readonly Func<GatewayContext, IIncomingEmailAttachmentRepository> _funcIncomingEmailAttachmentRepository;
        private readonly Func<GatewayContext, IIncomingEmailErrorRepository> _funcIncomingEmailErrorRepository;
        private readonly Func<GatewayContext, IEmailProcessorLogRepository> _funcEmailProcessorLogRepository;
        private readonly RENBEBEX.BOL.Interfaces.Services.ILogger _logger;
        private readonly IHashManager _hashManager;

        public IncomingEmailHandler(
            Func<GatewayContext, IEmailProcessorLogRepository> funcEmailProcessorLogRepository,
            Func<GatewayContext, IIncomingEmailRepository> funcIncomingEmailRepository,
            Func<GatewayContext, IEmbeddedFileRepository> funcEmbeddedFileRepository,
            Func<GatewayContext, IIncomingEmailAttachmentRepository> funcIncomingEmailAttachmentRepository,
            Func<GatewayContext, IIncomingEmailErrorRepository> funcIncomingEmailErrorRepository,
            Func<RENBEBEX.BOL.Interfaces.Services.ILogger> funcLogger,
            IHashManager hashManager)
        {
            _logger = funcLogger.Invoke();
            _funcEmailProcessorLogRepository = funcEmailProcessorLogRepository;
            _funcIncomingEmailRepository = funcIncomingEmailRepository;
            _funcIncomingEmailAttachmentRepository = funcIncomingEmailAttachmentRepository;
            _funcIncomingEmailErrorRepository = funcIncomingEmailErrorRepository;
            _funcEmbeddedFileRepository = funcEmbeddedFileRepository;
            _hashManager = hashManager;
        }

        /// <summary>
        /// Returns true only when the date check passes and the message is saved, so a message that
        /// fails to save stays on the server.
        /// </summary>
        public bool Process(GatewayContext context, AccountSettings settings, IncomingEmail email)
        {
            IEmailProcessorLogRepository processorLogRepository = this._funcEmailProcessorLogRepository(context);
            bool hasSaved = false;
            _logger.Debug("Checking Email date - " + (email.Date is null ? " is null" : email.Date.ToString()));
            _logger.Debug("Download from " + (settings.DownloadFrom is null ? "is null" : settings.DownloadFrom.ToString()));
            // When DownloadFrom is null, every message is accepted. When it is set, a message with
            // a null Date makes the lifted comparison false, so that message is neither saved nor
            // removed from the server.
            if (settings.DownloadFrom is null || (DateTimeOffset?)email.Date >= settings.DownloadFrom)
            {
                this._logger.Debug("Saving Email");
                try
                {
                    int id = this.SaveEmailAsync(context, email).GetAwaiter().GetResult();
                    this._logger.Debug("Email added " + id.ToString());
                    EmailProcessorLog log = new EmailProcessorLog {MessageType = LogMessage.EmailSaved, IncomingEmailId = id};
                    // This log write is inside the try block, so a failure here after a successful
                    // save still leads to RollBack and a false result.
                    processorLogRepository.LogAsync(log).GetAwaiter().GetResult();
                    hasSaved = true;
                }
                catch (Exception e)
                {
                    try
                    {
                        // RollBack runs before the failure records are written on the same
                        // context. If either step throws, the exception is swallowed and Process
                        // returns false.
                        context.RollBack();
                        this.HandleFailureToSaveEmailAsync(context, email, e);
                    } catch (Exception) { /* best effort */ }

                }
            }

            return hasSaved;
        }

        /// <summary>
        /// The message text replaces missing fields with placeholders; for example, a message with
        /// no date, sender or subject gives "Failed to save email sent Null date by Null Sender
        /// with subject 'Null Subject'. ".
        /// </summary>
        private void HandleFailureToSaveEmailAsync(GatewayContext context, IncomingEmail email, Exception e)
        {
            // The "o" round-trip format with the invariant culture gives the same date text
            // whatever the machine's culture settings are.
            string date = email.Date.HasValue ? email.Date.Value.ToString("o", CultureInfo.InvariantCulture) : "Null date";
            string sender = email.Sender ?? "Null Sender";
            string subject = email.Subject ?? "Null Subject";
            string message = "Failed to save email sent " + date + " by " + sender + " with subject '" + subject + "'. ";
            // This Error line is written on every failed attempt, while the database entries below
            // are written only the first time.
            this._logger.Error(message);

            IIncomingEmailErrorRepository incomingEmailErrorRepository = this._funcIncomingEmailErrorRepository(context);
            tblIncomingEmailError incomingEmailError = incomingEmailErrorRepository.GetAsync(email.UniqueId).GetAwaiter().GetResult();

            // An existing error row for this UniqueId means the failure has already been recorded
            // in detail, so a message that keeps failing on each run does not fill the log
            // repeatedly.
            if (incomingEmailError is null)
            {
                this._logger.Debug("Logging failure to save message");
                EmailProcessorLog entry = new EmailProcessorLog
                {
                    MessageType = LogMessage.Exception,
                    Description = message + "See following log entry for more details",
                    ErrorNumber = e.HResult
                };
                IEmailProcessorLogRepository processorLogRepository = this._funcEmailProcessorLogRepository(context);
                processorLogRepository.LogAsync(entry).GetAwaiter().GetResult();
                // The second entry carries the full exception text and stack trace that the first
                // entry refers to.
                entry = new EmailProcessorLog
                {
                    MessageType = LogMessage.Exception,
                    Description = e.ToString(),
                    ErrorNumber = e.HResult
                };
                processorLogRepository.LogAsync(entry).GetAwaiter().GetResult();

                this._logger.Debug("Adding email error entry ");

                // The UniqueId is stored so the check above finds it on later runs.
                incomingEmailErrorRepository.SaveAsync(email.UniqueId).GetAwaiter().GetResult();
            }
        }

        /// <summary>
        /// The email row is saved first so that its id can be used to link each attachment. The
        /// method returns that id.
        /// </summary>
        private async Task<int> SaveEmailAsync(GatewayContext context, IncomingEmail email)
        {
            IIncomingEmailRepository emailRepository = this._funcIncomingEmailRepository(context);
            IEmbeddedFileRepository fileRepository = this._funcEmbeddedFileRepository(context);
            IIncomingEmailAttachmentRepository attachmentRepository = this._funcIncomingEmailAttachmentRepository(context);
            int emailId = await emailRepository.SaveAsync(email).ConfigureAwait(false);
            // One MD5 instance is reused for all attachments and disposed when the loop ends.
            using (var md5 = MD5.Create())
            {
                foreach (EmailAttachedFile file in email.AttachedFiles)
                {
                    byte[] fileBytes = file.File;
                    // The hash is stored on the attachment itself and then used to look up stored
                    // files with identical content.
                    file.MD5 = _hashManager.GenerateHash(md5, ref fileBytes);
                    var matchingFiles = await fileRepository.GetMatchingAsync(file.MD5).ConfigureAwait(false);
                    EmbeddedFile existingSaved = matchingFiles.FirstOrDefault(f => f.FileName == file.FileName);
                    // With no stored match, the file is saved as new. When matches exist, a
                    // non-visual file whose name matches none of them is also saved as new, so the
                    // same content under a different name gets its own record.
                    if (!matchingFiles.Any() || (!file.IsVisual && existingSaved is null))
                    {
                        EmbeddedFile newFile = file;
                        newFile.Id = await fileRepository.SaveAsync(file).ConfigureAwait(false);
                    }
                    else if (existingSaved != null)
                    {
                        // A stored file with the same hash and the same name is reused by taking
                        // its id.
                        file.Id = existingSaved.Id;
                    }
                    else if (matchingFiles.Any())
                    {
                        // The only remaining case is a visual file whose name matches no stored
                        // file with that hash; it is linked to the first matching file.
                        file.Id=matchingFiles.FirstOrDefault().Id;
                    }
                    // Each attachment gets a link row joining the email id to the chosen file id,
                    // with the IsVisual flag.
                    await attachmentRepository.SaveAsync(emailId, file.Id, file.IsVisual).ConfigureAwait(false);
                }
            }

            return emailId;
        }
    }
}
