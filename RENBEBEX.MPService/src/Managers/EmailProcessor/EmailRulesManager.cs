/*
 * Runs one processing pass over a database's inbound mail. Unprocessed emails are pulled one at a
 * time and their attachments loaded. Each email is tested against every stored rule, and the
 * attachments picked by matching rules are written into the folder of the rule's importer in a
 * linked database. Each step is recorded as an importer log row, and those rows later feed the
 * error report. After each email, replies and notifications are queued as outgoing emails with
 * contact and recipient rows. Once no unprocessed email is left, one error report is built and
 * queued for the notify-on-issue recipients.
 */
using System.Globalization;
using System.Text;
using RENBEBEX.BOL.Domain.Emails;
using RENBEBEX.BOL.Domain.Enums.Emails;
using RENBEBEX.BOL.Domain.Files;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Contacts;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Emails;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Options;
using RENBEBEX.MPService.Domain.Configuration;
using RENBEBEX.MPService.Domain.Databases;
using RENBEBEX.MPService.Interfaces.Managers.EmailProcessor;
using RENBEBEX.MPService.Interfaces.Managers.Logging;

namespace RENBEBEX.MPService.Managers.EmailProcessor
{
    public class EmailRulesManager : IEmailRulesManager
    {
        /// <summary>
        /// File types treated as decoration in HTML mail: a visual attachment of one of these types
        /// does not count as a file to process and is left out of reply subjects. Entries are
        /// uppercase, and callers uppercase FileType before looking it up.
        /// </summary>
        private readonly
            List<string> _fileTypesToIgnoreIfEmbeddedHtml = ["SVG", "GIF", "PNG", "JPG"];

        private readonly ILogManager _logManager;
        /// <summary>
        /// Each repository field is a factory taking the Database being processed, so one manager
        /// instance can serve several databases; methods resolve the repository they need on each
        /// call instead of keeping one.
        /// </summary>
        private readonly Func<Database, IIncomingEmailRepository> _incomingEmailRepositoryFunc;
        private readonly Func<Database, IIncomingEmailAttachmentRepository> _incomingEmailAttachmentRepositoryFunc;
        private readonly Func<Database, IEmailRuleRepository> _emailRuleRepositoryFunc;
        private readonly Func<Database, IEmailRuleMatchRepository> _emailRuleMatchRepositoryFunc;
        private readonly Func<Database, IOptionsRepository> _optionsRepositoryFunc;
        /// <summary>
        /// Holds the factory passed in as alertRecipientOnlySenderRepositoryFunc; ReplyAsync reads
        /// it to decide whether a sender is on the list in NotifyIfOnList mode.
        /// </summary>
        private readonly Func<Database, IAlertRecipientOnlySenderRepository> _emailProcessorInclusionRepositoryFunc;
        private readonly Func<Database, IAlertRecipientAlwaysNotifyRepository> _emailProcessorAlwaysNotifyRepositoryFunc;
        private readonly Func<Database, IAlertRecipientNotifyOnIssueRepository> _alertRecipientNotifyOnIssueRepositoryFunc;
        private readonly Func<Database, IOutgoingEmailRepository> _outgoingEmailRepositoryFunc;
        private readonly Func<Database, IOutgoingEmailRecipientRepository> _outgoingEmailRecipientRepositoryFunc;
        private readonly Func<Database, IContactRepository> _contactRepositoryFunc;
        private readonly Func<Database, IEmailImporterLogRepository> _emailImporterLogRepositoryFunc;

        /// <summary>
        /// Supplies the body header format string and the subject and body texts used in replies
        /// and notifications.
        /// </summary>
        private readonly ConfigurationSettings _configurationSettings;

        public EmailRulesManager(ILogManager logManager, 
            Func<Database, IIncomingEmailRepository> incomingEmailRepositoryFunc, 
            Func<Database, IIncomingEmailAttachmentRepository> incomingEmailAttachmentRepositoryFunc, 
            Func<Database, IEmailRuleRepository> emailRuleRepositoryFunc, 
            Func<Database, IEmailRuleMatchRepository> emailRuleMatchRepositoryFunc, 
            Func<Database, IOptionsRepository> optionsRepositoryFunc, 
            Func<Database, IAlertRecipientOnlySenderRepository> alertRecipientOnlySenderRepositoryFunc, 
            Func<Database, IAlertRecipientAlwaysNotifyRepository> alertRecipientAlwaysNotifyRepositoryFunc, 
            Func<Database, IAlertRecipientNotifyOnIssueRepository> alertRecipientNotifyOnIssueRepositoryFunc, 
            Func<Database, IOutgoingEmailRepository> outgoingEmailRepositoryFunc,
            Func<Database, IOutgoingEmailRecipientRepository> outgoingEmailRecipientRepositoryFunc,
            Func<Database, IContactRepository> contactRepositoryFunc,
            Func<Database, IEmailImporterLogRepository> emailImporterLogRepositoryFunc,
            ConfigurationSettings configurationSettings)
        {
            _logManager = logManager;
            _incomingEmailRepositoryFunc = incomingEmailRepositoryFunc;
            _incomingEmailAttachmentRepositoryFunc = incomingEmailAttachmentRepositoryFunc;
            _emailRuleRepositoryFunc = emailRuleRepositoryFunc;
            _emailRuleMatchRepositoryFunc = emailRuleMatchRepositoryFunc;
            _optionsRepositoryFunc = optionsRepositoryFunc;
            _emailProcessorInclusionRepositoryFunc = alertRecipientOnlySenderRepositoryFunc;
            _emailProcessorAlwaysNotifyRepositoryFunc = alertRecipientAlwaysNotifyRepositoryFunc;
            _alertRecipientNotifyOnIssueRepositoryFunc = alertRecipientNotifyOnIssueRepositoryFunc;
            _outgoingEmailRepositoryFunc = outgoingEmailRepositoryFunc;
            _outgoingEmailRecipientRepositoryFunc = outgoingEmailRecipientRepositoryFunc;
            _contactRepositoryFunc = contactRepositoryFunc;
            _emailImporterLogRepositoryFunc = emailImporterLogRepositoryFunc;

            _configurationSettings = configurationSettings;
        }

        /// <summary>
        /// Rules are read once before the loop, so every email in this pass is matched against the
        /// same rule set and later rule changes are not seen until the next call. Each email is
        /// processed, its HasBeenProcessed flag is set from ProcessEmailAsync, and it is saved
        /// before the next unprocessed one is fetched. A failure in one email is logged and does
        /// not stop the loop.
        /// </summary>
        public async Task ProcessAsync(Database database)
        {
            var incomingEmailRepository = _incomingEmailRepositoryFunc(database);
            var emailRuleRepository = _emailRuleRepositoryFunc(database);
            var incomingEmailAttachmentRepository = _incomingEmailAttachmentRepositoryFunc(database);
            var emailImporterLogRepository = _emailImporterLogRepositoryFunc(database);

            var emailRules = await emailRuleRepository.GetAllAsync().ConfigureAwait(false);

            var incomingEmail = await incomingEmailRepository.GetNextUnprocessedAsync().ConfigureAwait(false);
            // Ids already handled in this pass. HashSet.Add returns false for a repeat, which ends
            // the loop instead of processing the same email again.
            var seenEmailIds = new HashSet<int>();
            while (incomingEmail is not null && seenEmailIds.Add(incomingEmail.Id))
            {
                // Attachments must be loaded before matching, because the validity check, the file
                // type checks, saving and the reply subjects all read AttachedFiles.
                incomingEmail.AttachedFiles.AddRange(await incomingEmailAttachmentRepository.GetAllAsync(incomingEmail.Id).ConfigureAwait(false));
                await emailImporterLogRepository.AddAsync(new EmailImporterLog
                {
                    IncomingEmailId = incomingEmail.Id,
                    MessageType = LogMessage.DownloadEmail
                }).ConfigureAwait(false);

                // The value returned by this start entry is handed to the completion or error log
                // call below.
                var timer = await _logManager.InformationAsync<EmailRulesManager>(database, "Processing email {0} - {1} - {2:o}", incomingEmail.UniqueId, incomingEmail.Subject, incomingEmail.Date).ConfigureAwait(false);
                try
                {
                    incomingEmail.HasBeenProcessed = await ProcessEmailAsync(database, incomingEmail, emailRules, emailImporterLogRepository).ConfigureAwait(false);
                    await _logManager.InformationAsync<EmailRulesManager>(database, timer, "Completed processing email {0} - {1} - {2:o}", incomingEmail.UniqueId, incomingEmail.Subject, incomingEmail.Date).ConfigureAwait(false);
                }
                catch (Exception exception)
                {
                    // Only one level of wrapping is removed: the inner exception, when present,
                    // supplies the message and HResult that go into the log row and, later, the
                    // error report.
                    var toLog = exception;
                    if (exception.InnerException != null)
                    {
                        toLog = exception.InnerException;
                    }

                    // UnknownError is one of the row types that BuildErrorEmailAsync turns into a
                    // report line.
                    await emailImporterLogRepository.AddAsync(new EmailImporterLog
                    {
                        IncomingEmailId = incomingEmail.Id,
                        MessageType = LogMessage.UnknownError,
                        Description = toLog.Message,
                        ErrorNumber = toLog.HResult,
                    }).ConfigureAwait(false);
                    await _logManager.ErrorAsync<EmailRulesManager>(database, toLog, timer, "Error processing email {0} - {1} - {2:o}", incomingEmail.UniqueId, incomingEmail.Subject, incomingEmail.Date).ConfigureAwait(false);
                }
                // Saved even after an exception. HasBeenProcessed then keeps its earlier value, so
                // if GetNextUnprocessedAsync returns a mail already seen in this run the loop ends.
                await incomingEmailRepository.SaveAsync(incomingEmail).ConfigureAwait(false);
                incomingEmail = await incomingEmailRepository.GetNextUnprocessedAsync().ConfigureAwait(false);
            }

            // The error report is attempted once per pass, after all emails. A failure here is
            // written as an ErrorSendingEmail row with no email id and is not rethrown.
            try
            {
                await SendErrorReportAsync(database, emailImporterLogRepository).ConfigureAwait(false);
            }
            catch (Exception exception)
            {
                var toLog = exception;
                if (exception.InnerException != null)
                {
                    toLog = exception.InnerException;
                }

                await emailImporterLogRepository.AddAsync(new EmailImporterLog
                {
                    MessageType = LogMessage.ErrorSendingEmail,
                    Description = toLog.Message,
                    ErrorNumber = toLog.HResult,
                }).ConfigureAwait(false);
                await _logManager.ErrorAsync<EmailRulesManager>(database, toLog, "Error sending response emails").ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Returns whether the email counts as handled. The result is true for a bounce-back, for
        /// an email with no valid file, for an email matching no rule, or when at least one
        /// attachment was written to disk. If rules matched but every save failed or the
        /// destination was missing, it stays false.
        /// </summary>
        private async Task<bool> ProcessEmailAsync
        (
            Database database,
            IncomingEmail incomingEmail,
            IEnumerable<EmailRule> emailRules,
            IEmailImporterLogRepository emailImporterLogRepository
        )
        {
            var handled = false;

            // Bounce-backs skip rule matching and replies entirely.
            if (incomingEmail.IsBounceBack)
            {
                await _logManager.WarningAsync<EmailRulesManager>(database, "Bounce back Email detected. {0} - {1} - {2:o}", incomingEmail.UniqueId, incomingEmail.Subject, incomingEmail.Date).ConfigureAwait(false);
                handled = true;
            }
            else
            {
                // Filled in rule order and passed to RuleMatchesAsync, so later rules can see
                // which database and importer pairs are already taken.
                var matchedRules = new List<EmailRule>();
                // An email with no valid file still reaches ReplyAsync below with an empty match
                // list, so the sender can get a no-match reply.
                if (!HasValidFileToProcess(incomingEmail))
                {
                    await _logManager.WarningAsync<EmailRulesManager>(database, "No valid files attached to Email. {0} - {1} - {2:o}", incomingEmail.UniqueId, incomingEmail.Subject, incomingEmail.Date).ConfigureAwait(false);
                    handled = true;
                }
                else
                {
                    foreach (var emailRule in emailRules)
                    {
                        if (await RuleMatchesAsync(incomingEmail, emailRule, matchedRules).ConfigureAwait(false))
                        {
                            await _logManager.DebugAsync<EmailRulesManager>(database, "Email matched Rule {3}. {0} - {1} - {2:o}", incomingEmail.UniqueId, incomingEmail.Subject, incomingEmail.Date, emailRule.Name).ConfigureAwait(false);
                            matchedRules.Add(emailRule);
                            // For each matched rule the trail is a MatchedRule log row, a rule
                            // match row, then one SavedFile or failure row per attachment.
                            await emailImporterLogRepository.AddAsync(new EmailImporterLog
                            {
                                IncomingEmailId = incomingEmail.Id,
                                MessageType = LogMessage.MatchedRule,
                                RuleId = emailRule.Id,
                            }).ConfigureAwait(false);

                            // The match row is written as successful as soon as the rule matches
                            // and before any file is saved, so it does not tell whether saving
                            // worked.
                            var ruleMatch = new EmailRuleMatch
                            {
                                IncomingEmailId = incomingEmail.Id,
                                EmailRuleId = emailRule.Id,
                                Success = true
                            };
                            var emailRuleMatchRepository = _emailRuleMatchRepositoryFunc(database);
                            await emailRuleMatchRepository.AddAsync(ruleMatch).ConfigureAwait(false);

                            // An empty file type list on the rule selects every attachment,
                            // including embedded images that HasValidFileToProcess ignores. For
                            // example, rule types [csv] with attachments of FileType CSV and PNG
                            // save only the CSV one; with no types both are saved. The filter is a
                            // deferred query, enumerated once for the count and again by the loop.
                            var fileTypes = emailRule.FileTypes.Select(x => x.Value.ToUpperInvariant()).ToList();
                            var filesToSave = incomingEmail.AttachedFiles.Where(x => !fileTypes.Any() || fileTypes.Contains(x.FileType));
                            await _logManager.DebugAsync<EmailRulesManager>(database, "Found {0} files to save on Email. {1} - {2} - {3:o}", filesToSave.Count(), incomingEmail.UniqueId, incomingEmail.Subject, incomingEmail.Date).ConfigureAwait(false);
                            foreach (var attachedFile in filesToSave)
                            {
                                // The destination is looked up per attachment, so a rule pointing
                                // at an unknown database or importer writes one log row for every
                                // attachment it would have saved.
                                var destinationDatabase = database.LinkedDatabases.FirstOrDefault(x => x.InternalId == emailRule.DatabaseId);
                                if (destinationDatabase != null)
                                {
                                    // The importer must exist under the rule's ImporterId in that
                                    // database and have a non-empty Location; otherwise the
                                    // attachment is logged as MissingImporter.
                                    if (destinationDatabase.Importers.TryGetValue(emailRule.ImporterId, out var destinationImporter) && !string.IsNullOrEmpty(destinationImporter.Location))
                                    {
                                        try
                                        {
                                            // Only a successful write sets handled. A
                                            // DirectoryNotFoundException or
                                            // UnauthorizedAccessException is logged for that file
                                            // and the loop moves on to the next attachment; any
                                            // other exception reaches ProcessAsync and ends the
                                            // work on this email.
                                            SaveFile(destinationImporter.Location, attachedFile);
                                            handled = true;
                                            await emailImporterLogRepository.AddAsync(new EmailImporterLog
                                            {
                                                IncomingEmailId = incomingEmail.Id,
                                                MessageType = LogMessage.SavedFile,
                                                RuleId = emailRule.Id,
                                                AttachmentId = attachedFile.EmailAttachmentId,
                                            }).ConfigureAwait(false);
                                            await _logManager.DebugAsync<EmailRulesManager>(database, "Saved file {0} to {1}", attachedFile.FileName, destinationImporter.Location).ConfigureAwait(false);
                                        }
                                        catch (DirectoryNotFoundException directoryNotFoundException)
                                        {
                                            Exception toLog = directoryNotFoundException;
                                            if (directoryNotFoundException.InnerException != null)
                                            {
                                                toLog = directoryNotFoundException.InnerException;
                                            }

                                            await emailImporterLogRepository.AddAsync(new EmailImporterLog
                                            {
                                                IncomingEmailId = incomingEmail.Id,
                                                MessageType = LogMessage.FileNotFound,
                                                RuleId = emailRule.Id,
                                                AttachmentId = attachedFile.EmailAttachmentId,
                                                Description = toLog.Message,
                                                ErrorNumber = toLog.HResult,

                                            }).ConfigureAwait(false);
                                            await _logManager.ErrorAsync<EmailRulesManager>(database, toLog, "Importer Location missing. {0} - {1}", destinationImporter.Name, destinationImporter.Location).ConfigureAwait(false);
                                        }
                                        catch (UnauthorizedAccessException unauthorizedAccessException)
                                        {
                                            Exception toLog = unauthorizedAccessException;
                                            if (unauthorizedAccessException.InnerException != null)
                                            {
                                                toLog = unauthorizedAccessException.InnerException;
                                            }

                                            await emailImporterLogRepository.AddAsync(new EmailImporterLog
                                            {
                                                IncomingEmailId = incomingEmail.Id,
                                                MessageType = LogMessage.NotAuthorized,
                                                RuleId = emailRule.Id,
                                                AttachmentId = attachedFile.EmailAttachmentId,
                                                Description = toLog.Message,
                                                ErrorNumber = toLog.HResult,
                                            }).ConfigureAwait(false);
                                            await _logManager.ErrorAsync<EmailRulesManager>(database, toLog, "Not authorized for Importer Location. {0} - {1}", destinationImporter.Name, destinationImporter.Location).ConfigureAwait(false);
                                        }
                                    }
                                    else
                                    {
                                        await emailImporterLogRepository.AddAsync(new EmailImporterLog
                                        {
                                            IncomingEmailId = incomingEmail.Id,
                                            MessageType = LogMessage.MissingImporter,
                                            RuleId = emailRule.Id,
                                            AttachmentId = attachedFile.EmailAttachmentId,
                                            ErrorNumber = 2
                                        }).ConfigureAwait(false);
                                        await _logManager.ErrorAsync<EmailRulesManager>(database, "Rule is using an inactive Importer. {0} - {1}", emailRule.Name, emailRule.ImporterId).ConfigureAwait(false);
                                    }
                                }
                                else
                                {
                                    await emailImporterLogRepository.AddAsync(new EmailImporterLog
                                    {
                                        IncomingEmailId = incomingEmail.Id,
                                        MessageType = LogMessage.MissingDatabases,
                                        RuleId = emailRule.Id,
                                        AttachmentId = attachedFile.EmailAttachmentId,
                                        ErrorNumber = 1
                                    }).ConfigureAwait(false);
                                    await _logManager.ErrorAsync<EmailRulesManager>(database, "Rule is using an unknown Database. {0} - {1}", emailRule.Name, emailRule.Id).ConfigureAwait(false);
                                }
                            }
                        }
                    }

                    // No match counts as handled, so the email is marked processed. The NoMatches
                    // row becomes a single summary sentence in the error report, not an error
                    // line.
                    if (!matchedRules.Any())
                    {
                        await emailImporterLogRepository.AddAsync(new EmailImporterLog
                        {
                            IncomingEmailId = incomingEmail.Id,
                            MessageType = LogMessage.NoMatches,
                        }).ConfigureAwait(false);
                        await _logManager.DebugAsync<EmailRulesManager>(database, "No rules matched. {0} - {1} - {2:o}", incomingEmail.UniqueId, incomingEmail.Subject, incomingEmail.Date).ConfigureAwait(false);
                        handled = true;
                    }
                }

                // The reply is sent for every non-bounce email, including ones with no valid file.
                // It runs after all rules have been tried, so it lists every matched rule.
                await ReplyAsync(database, incomingEmail, matchedRules).ConfigureAwait(false);
            }

            return handled;
        }

        /// <summary>
        /// Checks run in a fixed order: subject with the rule's match type, then body by substring,
        /// then the sender list, then file types, and last that no earlier matched rule uses the
        /// same database and importer. The first failing check stops the chain, so only that one
        /// logs a debug line. Because of the last check, when two rules share a database and
        /// importer, only the one earlier in the rule list matches.
        /// </summary>
        private async Task<bool> RuleMatchesAsync(IncomingEmail incomingEmail, EmailRule emailRule, IEnumerable<EmailRule> matchedRules)
        {
            var matched = false;
            if (await StringMatchesAsync(incomingEmail.Subject, emailRule.Subject, emailRule.EmailRuleSubjectNameMatchType).ConfigureAwait(false))
            {
                if (await StringMatchesAsync(incomingEmail.Body, emailRule.BodyText, EmailRuleSubjectNameMatchType.Contains).ConfigureAwait(false))
                {
                    if (await InListAsync(incomingEmail.Sender, emailRule.Senders.Select(x => x.Value.ToUpperInvariant()).ToList()).ConfigureAwait(false))
                    {
                        if (await AtLeastOneFileMatchesAsync(incomingEmail, emailRule).ConfigureAwait(false))
                        {
                            if (await NotAlreadyMatchedImporterAsync(emailRule, matchedRules).ConfigureAwait(false))
                            {
                                matched = true;
                            }
                        }
                    }
                }
            }

            return matched;
        }

        /// <summary>
        /// A null or empty test matches anything, so an unset rule field imposes no condition; a
        /// non-empty test against an empty value fails. Is compares both strings trimmed, and
        /// Contains trims only test; both ignore case under invariant culture. Example: value "
        /// Daily Report " passes Is with test "daily report" and passes Contains with test "report
        /// ". Any other comparison type leaves matches true.
        /// </summary>
        private async Task<bool> StringMatchesAsync(string value, string test, EmailRuleSubjectNameMatchType comparisonType)
        {
            var matches = true;
            if (!string.IsNullOrEmpty(test))
            {
                if (string.IsNullOrEmpty(value))
                {
                    matches = false;
                    await _logManager.DebugAsync<EmailRulesManager>($"Expected a value but string was empty").ConfigureAwait(false);
                }
                else
                {
                    switch (comparisonType)
                    {
                        case EmailRuleSubjectNameMatchType.Is:
                            matches = string.Equals(value.Trim(), test.Trim(), StringComparison.InvariantCultureIgnoreCase);
                            break;

                        case EmailRuleSubjectNameMatchType.Contains:
                            matches = value.Contains(test.Trim(), StringComparison.InvariantCultureIgnoreCase);
                            break;
                    }
                }

                if (!matches)
                {
                    await _logManager.DebugAsync<EmailRulesManager>("Value did not match expected string {0}", test).ConfigureAwait(false);
                }
            }

            return matches;
        }

        /// <summary>
        /// An empty list or a null value counts as a match. Otherwise value is uppercased and
        /// looked up exactly, so callers must pass an uppercased list, as RuleMatchesAsync does for
        /// senders.
        /// </summary>
        private async Task<bool> InListAsync(string value, IEnumerable<string> list)
        {
            var matches = true;
            if (list.Any() && value != null)
            {
                matches = list.Contains(value.ToUpperInvariant());
                if (!matches)
                {
                    await _logManager.DebugAsync<EmailRulesManager>("Value {0} not in {1}", value, string.Join(",", list)).ConfigureAwait(false);
                }
            }

            return matches;
        }
        
        /// <summary>
        /// Passes when the rule lists no file types or the email has no attachments. Otherwise at
        /// least one attachment's FileType must equal one of the uppercased rule types; FileType
        /// itself is compared as stored.
        /// </summary>
        private async Task<bool> AtLeastOneFileMatchesAsync(IncomingEmail incomingEmail, EmailRule emailRule)
        {
            var matches = true;
            var fileTypes = emailRule.FileTypes.Select(x => x.Value.ToUpperInvariant()).ToList();
            if (fileTypes.Any() && incomingEmail.AttachedFiles.Any())
            {
                matches = incomingEmail.AttachedFiles.Any(x => fileTypes.Contains(x.FileType));
                if (!matches)
                {
                    await _logManager.DebugAsync<EmailRulesManager>("Attached files {0} not one of the expected {1}", string.Join(",", incomingEmail.AttachedFiles.Select(x => x.FileType)), string.Join(",", emailRule.FileTypes.Select(x => x.Value))).ConfigureAwait(false);
                }
            }

            return matches;
        }

        /// <summary>
        /// Fails when a rule already in matchedRules has the same DatabaseId and ImporterId, so one
        /// email is saved at most once per importer even when several rules fit.
        /// </summary>
        private async Task<bool> NotAlreadyMatchedImporterAsync(EmailRule emailRule, IEnumerable<EmailRule> matchedRules)
        {
            var matches = !matchedRules.Any(x => x.DatabaseId == emailRule.DatabaseId && x.ImporterId == emailRule.ImporterId);
            if (!matches)
            {
                await _logManager.DebugAsync<EmailRulesManager>("Email already matched against another rule with the same Importer. {0}", emailRule.Name).ConfigureAwait(false);
            }

            return matches;
        }

        /// <summary>
        /// With no attachments the result is false, and plain-text mail passes with any attachment.
        /// HTML mail passes only if some attachment is not visual, or is visual with a type outside
        /// the ignore list. Example: an HTML mail whose only attachment is a visual PNG fails,
        /// while a visual BMP or a non-visual PNG passes.
        /// </summary>
        private bool HasValidFileToProcess(IncomingEmail incomingEmail)
        {
            var hasValidFileToProcess = false;

            if (incomingEmail.AttachedFiles.Any())
            {
                if (!incomingEmail.IsHtml)
                {
                    hasValidFileToProcess = true;
                }
                else
                {
                    hasValidFileToProcess = incomingEmail.AttachedFiles.Any(x => !x.IsVisual || (x.IsVisual && !_fileTypesToIgnoreIfEmbeddedHtml.Contains(x.FileType.ToUpperInvariant())));
                }
            }

            return hasValidFileToProcess;
        }
        
        /// <summary>
        /// The sender reply depends on the stored response mode. ReplyToSender always replies,
        /// NotifyIfOnList replies only when the sender is on the list, and NoResponse sends
        /// nothing. Separately, everyone on the always-notify list except the sender gets one
        /// shared notification.
        /// </summary>
        private async Task ReplyAsync(Database database, IncomingEmail incomingEmail, IEnumerable<EmailRule> matchedRules)
        {
            var optionsRepository = _optionsRepositoryFunc(database);
            var responseOption = await optionsRepository.GetSenderResponseModeAsync().ConfigureAwait(false);
            var toNotify = new List<string>();
            switch (responseOption)
            {
                case SenderResponseMode.ReplyToSender:
                    await ReplyToSenderAsync(database, incomingEmail, matchedRules).ConfigureAwait(false);
                    break;

                case SenderResponseMode.NotifyIfOnList:
                    var inclusions = _emailProcessorInclusionRepositoryFunc(database);
                    var emailList = await inclusions.GetAllAsync().ConfigureAwait(false);
                    // Both sides are uppercased with invariant rules before comparing, and an
                    // empty sender never gets a reply in this mode.
                    if (!string.IsNullOrEmpty(incomingEmail.Sender) && emailList.Any(x => x.Value.ToUpperInvariant() == incomingEmail.Sender.ToUpperInvariant()))
                    {
                        await ReplyToSenderAsync(database, incomingEmail, matchedRules).ConfigureAwait(false);
                    }
                    break;

                case SenderResponseMode.NoResponse:
                    break;

            }

            var alwaysNotify = _emailProcessorAlwaysNotifyRepositoryFunc(database);
            var emailAddresses = await alwaysNotify.GetAllAsync().ConfigureAwait(false);

            // The sender is removed from the always-notify addresses by case-insensitive
            // comparison. For example, with list entries A and B and a sender equal to B in
            // different case, only A is notified.
            if (!string.IsNullOrEmpty(incomingEmail.Sender))
            {
                toNotify.AddRange(emailAddresses.Where(x => x.Value.ToUpperInvariant() != incomingEmail.Sender.ToUpperInvariant()).Select(x => x.Value));
            }
            else
            {
                toNotify.AddRange(emailAddresses.Select(x => x.Value));
            }

            if (toNotify.Any())
            {
                await ReplyToOthersAsync(database, incomingEmail, matchedRules, toNotify).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Virtual, so a subclass can replace the disk write. Path.GetFileName drops any directory
        /// part of the attachment name. Name clashes get numbered suffixes: for report.csv with
        /// FileType CSV, the name is cut by the FileType length plus one to "report", then
        /// report(1).CSV, report(2).CSV and so on are tried until one does not exist.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        protected virtual void SaveFile(string location, EmailAttachedFile attachedFile)
        {
            var fileName = Path.GetFileName(attachedFile.FileName);
            var fullFileName = GetPathInFolder(location, fileName);
            var duplicateSuffix = 0;
            while (File.Exists(fullFileName))
            {
                duplicateSuffix++;
                fullFileName = GetPathInFolder(location, string.Format(CultureInfo.InvariantCulture, "{0}({1}).{2}", fileName[..^(attachedFile.FileType.Length + 1)], duplicateSuffix, attachedFile.FileType));
            }

            File.WriteAllBytes(fullFileName, attachedFile.File);
        }

        /// <summary>
        /// Resolves fileName inside location and throws UnauthorizedAccessException unless the
        /// result lies strictly under that folder. The trailing separator is trimmed and then added
        /// back for the prefix test, so a sibling folder such as imports2 next to imports is
        /// rejected. The test is ordinal and therefore case-sensitive.
        /// </summary>
        private static string GetPathInFolder(string location, string fileName)
        {
            var folder = Path.TrimEndingDirectorySeparator(Path.GetFullPath(location));
            var fullFileName = Path.GetFullPath(Path.Combine(folder, fileName));
            if (!fullFileName.StartsWith(folder + Path.DirectorySeparatorChar, StringComparison.Ordinal))
            {
                throw new UnauthorizedAccessException("The attachment file name does not resolve to a path inside the importer folder.");
            }

            return fullFileName;
        }

        /// <summary>
        /// Builds a plain-text reply. The subject is "Response to: ", the incoming subject, a file
        /// summary and the configured match or no-match text; AppendLine leaves line breaks between
        /// these parts. The body is the formatted header, then either the matched rule names one
        /// per line or the no-match text.
        /// </summary>
        private async Task ReplyToSenderAsync(Database database, IncomingEmail incomingEmail, IEnumerable<EmailRule> matchedRules)
        {
            var body = new StringBuilder();
            var subject = new StringBuilder();
            subject.Append("Response to: " + incomingEmail.Subject + " - ");
            if (incomingEmail.AttachedFiles.Any())
            {
                if (!incomingEmail.IsHtml)
                {
                    subject.AppendLine(string.Join(",", incomingEmail.AttachedFiles.Select(x => x.FileName)));
                }
                else
                {
                    // For HTML mail the file summary uses the same filter as
                    // HasValidFileToProcess, so embedded images are not listed.
                    var validFileNames = string.Join(",", incomingEmail.AttachedFiles.Where(x => !x.IsVisual || (x.IsVisual && !_fileTypesToIgnoreIfEmbeddedHtml.Contains(x.FileType.ToUpperInvariant()))).Select(x => x.FileName));
                    if (string.IsNullOrEmpty(validFileNames))
                    {
                        subject.AppendLine("No files matched requirements - ");
                    }
                    else
                    {
                        subject.AppendLine(validFileNames);
                    }
                }
            }
            else
            {
                subject.AppendLine("No files attached - ");
            }

            // EmailProcessorBodyHeader is a composite format string that receives the sender as
            // {0}, the subject as {1} and the date as {2}.
            body.AppendFormat(CultureInfo.InvariantCulture, _configurationSettings.EmailProcessorBodyHeader, incomingEmail.Sender, incomingEmail.Subject, incomingEmail.Date);
            if (matchedRules.Any())
            {
                subject.AppendLine(_configurationSettings.EmailProcessorSenderMatchesSubject);
                body.AppendLine(_configurationSettings.EmailProcessorBodyMatches);
                foreach (var match in matchedRules)
                {
                    body.AppendLine(match.Name);
                }
            }
            else
            {
                subject.AppendLine(_configurationSettings.EmailProcessorSenderNoMatchesSubject);
                body.AppendLine(_configurationSettings.EmailProcessorBodyNoMatches);
            }

            var responseEmail = new OutgoingEmail
            {
                Body = body.ToString(),
                IsHtml = false,
                Subject = subject.ToString()
            };

            // The outgoing email is saved first because the recipient row needs the id returned
            // here; a new contact is then added for the sender, with the address as both name and
            // email.
            var outgoingEmailRepository = _outgoingEmailRepositoryFunc(database);
            var emailId = await outgoingEmailRepository.SaveAsync(responseEmail).ConfigureAwait(false);
            var contact = new BOL.Domain.Contacts.Contact
            {
                Name = incomingEmail.Sender,
                Emails = incomingEmail.Sender
            };

            var contactRepository = _contactRepositoryFunc(database);
            var contactId = await contactRepository.AddAsync(contact).ConfigureAwait(false);

            var recipient = new OutgoingEmailRecipient
            {
                Attempts = 0,
                ContactId = contactId,
                EmailId = emailId,
                Status = 0,
                IsSMS = false,
                CCAllEmails = false
            };

            var outgoingEmailRecipientRepository = _outgoingEmailRecipientRepositoryFunc(database);
            await outgoingEmailRecipientRepository.SaveAsync(recipient).ConfigureAwait(false);
            
            await _logManager.DebugAsync<EmailRulesManager>(database, "Response sent to sender {0}", incomingEmail.Sender).ConfigureAwait(false);
        }

        /// <summary>
        /// Uses the same subject and body layout as ReplyToSenderAsync, but with the always-notify
        /// subject texts. One outgoing email is saved, then each address gets its own new contact
        /// and a recipient row that points at that single email id.
        /// </summary>
        private async Task ReplyToOthersAsync(Database database, IncomingEmail incomingEmail, IEnumerable<EmailRule> matchedRules, IEnumerable<string> notifyAddresses)
        {
            var body = new StringBuilder();
            var subject = new StringBuilder();
            subject.Append("Response to: " + incomingEmail.Subject + " - ");
            if (incomingEmail.AttachedFiles.Any())
            {
                if (!incomingEmail.IsHtml)
                {
                    subject.AppendLine(string.Join(",", incomingEmail.AttachedFiles.Select(x => x.FileName)));
                }
                else
                {
                    var validFileNames = string.Join(",", incomingEmail.AttachedFiles.Where(x => !x.IsVisual || (x.IsVisual && !_fileTypesToIgnoreIfEmbeddedHtml.Contains(x.FileType.ToUpperInvariant()))).Select(x => x.FileName));
                    if (string.IsNullOrEmpty(validFileNames))
                    {
                        subject.AppendLine("No files matched requirements - ");
                    }
                    else
                    {
                        subject.AppendLine(validFileNames);
                    }
                }
            }
            else
            {
                subject.AppendLine("No files attached - ");
            }

            body.AppendFormat(CultureInfo.InvariantCulture, _configurationSettings.EmailProcessorBodyHeader, incomingEmail.Sender, incomingEmail.Subject, incomingEmail.Date);
            if (matchedRules.Any())
            {
                subject.AppendLine(_configurationSettings.EmailProcessorAlwaysNotifyMatchesSubject);
                body.AppendLine(_configurationSettings.EmailProcessorBodyMatches);
                foreach (var match in matchedRules)
                {
                    body.AppendLine(match.Name);
                }
            }
            else
            {
                subject.AppendLine(_configurationSettings.EmailProcessorAlwaysNotifyNoMatchesSubject);
                body.AppendLine(_configurationSettings.EmailProcessorBodyNoMatches);
            }

            var email = new OutgoingEmail
            {
                Body = body.ToString(),
                IsHtml = false,
                Subject = subject.ToString()
            };

            var outgoingEmailRepository = _outgoingEmailRepositoryFunc(database);
            var emailId = await outgoingEmailRepository.SaveAsync(email).ConfigureAwait(false);

            var contactRepository = _contactRepositoryFunc(database);
            var outgoingEmailRecipientRepository = _outgoingEmailRecipientRepositoryFunc(database);

            foreach (var address in notifyAddresses)
            {
                var contact = new BOL.Domain.Contacts.Contact
                {
                    Name = address,
                    Emails = address
                };
                var contactId = await contactRepository.AddAsync(contact).ConfigureAwait(false);

                var recipient = new OutgoingEmailRecipient
                {
                    Attempts = 0,
                    ContactId = contactId,
                    EmailId = emailId,
                    Status = 0,
                    IsSMS = false,
                    CCAllEmails = false
                };

                await outgoingEmailRecipientRepository.SaveAsync(recipient).ConfigureAwait(false);
                await _logManager.DebugAsync<EmailRulesManager>(database, "Alert sent to {0}", address).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Runs only when someone is on the notify-on-issue list. An empty body from
        /// BuildErrorEmailAsync means there is nothing to report, and nothing is queued. After the
        /// report is queued for every address, an ErrorEmail row is written to the importer log.
        /// </summary>
        private async Task SendErrorReportAsync(Database database, IEmailImporterLogRepository emailImporterLogRepository)
        {
            var alertRepository = _alertRecipientNotifyOnIssueRepositoryFunc(database);
            var toNotify = await alertRepository.GetAllAsync().ConfigureAwait(false);
            if (toNotify.Any())
            {
                var email = await BuildErrorEmailAsync(database, emailImporterLogRepository).ConfigureAwait(false);
                if (!string.IsNullOrEmpty(email.Body))
                {
                    var outgoingEmailRepository = _outgoingEmailRepositoryFunc(database);
                    var emailId = await outgoingEmailRepository.SaveAsync(email).ConfigureAwait(false);

                    var contactRepository = _contactRepositoryFunc(database);
                    var outgoingEmailRecipientRepository = _outgoingEmailRecipientRepositoryFunc(database);

                    foreach (var address in toNotify.Select(x => x.Value))
                    {
                        var contact = new BOL.Domain.Contacts.Contact
                        {
                            Name = address,
                            Emails = address
                        };
                        var contactId = await contactRepository.AddAsync(contact).ConfigureAwait(false);

                        var recipient = new OutgoingEmailRecipient
                        {
                            Attempts = 0,
                            ContactId = contactId,
                            EmailId = emailId,
                            Status = 0,
                            IsSMS = false,
                            CCAllEmails = false
                        };

                        await outgoingEmailRecipientRepository.SaveAsync(recipient).ConfigureAwait(false);
                        await _logManager.DebugAsync<EmailRulesManager>(database, "Error Report sent to {0}", address).ConfigureAwait(false);
                    }

                    await emailImporterLogRepository.AddAsync(new EmailImporterLog
                    {
                        MessageType = LogMessage.ErrorEmail,
                    }).ConfigureAwait(false);
                }
            }
        }

        /// <summary>
        /// Turns the rows from GetRunErrorsAsync into one plain-text body with one line per row of
        /// a reported type. ErrorConnecting, ErrorDownloading, NotAuthorized, FileNotFound and
        /// UnknownError rows produce lines; other types, such as MissingImporter or SavedFile,
        /// produce none.
        /// </summary>
        private async Task<OutgoingEmail> BuildErrorEmailAsync(Database database, IEmailImporterLogRepository emailImporterLogRepository) 
        {
            var message = new StringBuilder();
            var logs = await emailImporterLogRepository.GetRunErrorsAsync().ConfigureAwait(false);
            // NoMatches rows are skipped here and handled once after the loop.
            foreach (var log in logs.Where(x => x.EmailProcessorAction != LogMessage.NoMatches))
            {
                var toAppend = string.Empty;
                switch (log.EmailProcessorAction)
                {
                    case LogMessage.ErrorConnecting:
                        toAppend = "Error connecting to email server";
                        break;

                    case LogMessage.ErrorDownloading:
                        toAppend = "Error downloading email";
                        break;

                    case LogMessage.NotAuthorized:
                    case LogMessage.FileNotFound:
                        toAppend = "Error saving attachment";
                        break;

                    case LogMessage.UnknownError:
                        toAppend = "Unknown Error";
                        break;
                }

                if (!string.IsNullOrEmpty(toAppend))
                {
                    // Each line holds the label, error number, description and creation time, as
                    // in "Error saving attachment: <number> <message>, <created>".
                    message.AppendFormat(CultureInfo.InvariantCulture, "{0}: {1} {2}, {3}{4}", toAppend, log.ErrorNumber, log.ErrorDescription, log.Created, Environment.NewLine);
                }
            }

            var subject = "MonitorPro Email Processor encountered errors while processing emails";
            // NoMatches rows add one summary sentence at the end. The subject switches to the
            // no-match wording only when no error line was written. Example: only NoMatches rows
            // give the no-match subject and a one-sentence body; NoMatches plus a FileNotFound row
            // keep the error subject. With neither kind of row the body is empty, and
            // SendErrorReportAsync skips it.
            if (logs.Any(x => x.EmailProcessorAction == LogMessage.NoMatches))
            {
                if (message.Length == 0)
                {
                    subject = "MonitorPro Email Processor received emails that did not match any rules";
                }

                message.AppendLine("Email(s) were received that did not match any rules.Please view the email processor log for more details.");
            }

            var body = new OutgoingEmail
            {
                Body = message.ToString(),
                IsHtml = false,
                Subject = subject
            };

            return body;
        }
    }
}
