/*
 * Reads and writes the email processor log through the gateway context. GetAsync fetches log rows
 * for a date range and search text. It then folds rows that share a log id into one EmailLog,
 * whose Attachments list collects the embedded files. LogAsync hands one EmailProcessorLog message
 * to the context as a new incoming-email log entry. Both methods run their context calls inside
 * the Async helper and return Tasks.
 */
using RENBEBEX.BOL.Domain.Emails;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Emails;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using static RENBEBEX.DAL.AsyncHelper;

namespace RENBEBEX.DAL.Gateway.Repositories.Emails
{
    public class EmailProcessorLogRepository : BaseRepository, IEmailProcessorLogRepository
    {
        public EmailProcessorLogRepository(Lazy<GatewayContext> lazyContext) : base(lazyContext)
        {
        }

        public Task<IEnumerable<EmailLog>> GetAsync(DateTime fromDate, DateTime toDate, string search)
        {
            return Async(() =>
            {
                var emails = Context.GetEmailImporterLogByDateRange(fromDate, toDate, search);
                var list = new List<EmailLog>();

                foreach (var emailResult in emails)
                {
                    // The query can return several rows for the same log id, one per embedded
                    // file, so an existing entry is looked up first. The first row seen for an id
                    // supplies every scalar field, and later rows only add attachments. Example:
                    // the rows (7, file 10), (7, file 11) and (8, no file) yield two logs: 7 with
                    // two attachments and 8 with none.
                    var log = list.FirstOrDefault(e => e.Id == emailResult.lEmailProcessorLogId);

                    if (log == null)
                    {
                        log = new EmailLog()
                        {
                            Id = emailResult.lEmailProcessorLogId,
                            Created = emailResult.dtCreated,
                            EmailProcessorActionId = emailResult.lEmailProcessorActionId,
                            EmailRuleId = emailResult.lEmailRuleID,
                            ErrorNumber = emailResult.lErrorNumber,
                            IncomingEmailAttachmentId = emailResult.lIncomingEmailAttachmentId,
                            IncomingEmailId = emailResult.lIncomingEmailId,
                            Action = emailResult.sAction,
                            ErrorDescription = emailResult.sErrorDescription,
                            FileName = emailResult.sFileName,
                            RuleName = emailResult.sRuleName,
                            Sender = emailResult.sSender,
                            Subject = emailResult.sSubject
                        };

                        list.Add(log);
                    }

                    // A row without an embedded file id still creates its log entry but adds no
                    // attachment.
                    if (emailResult.lEmbeddedFileId.HasValue)
                    {
                        log.Attachments.Add(new KeyValuePair<int, string>(emailResult.lEmbeddedFileId.GetValueOrDefault(), emailResult.sFileName));
                    }
                }

                return list.AsEnumerable();
            });
        }

        public Task LogAsync(EmailProcessorLog message)
        {
            return Async(() =>
            {
                // The message type enum is cast to its integer value for the context call.
                Context.AddIncomingEmailLog((int)message.MessageType, message.IncomingEmailId, message.RuleId, message.AttachmentId, message.ErrorNumber, message.Description);
            });
        }
    }
}
