/*
 * Runs the e-mail rule engine over each gateway database passed to the public ProcessRules. For
 * each database it loads the response whitelist, the always-notify list, the unprocessed incoming
 * e-mails and the rules, then tests every e-mail against every rule on subject, body, sender and
 * attachment file type. Each matching rule stores a match row and copies qualifying attachments
 * into the rule's auto-import folder, logging any failure. A feedback body listing the matched
 * rule names is queued to the sender and the always-notify addresses, and the e-mail is then
 * marked processed. All state passes through the repository, with the connection string given on
 * each call.
 */
using RENBEBEX.BOL;
using RENBEBEX.BOL.CustomExceptions;
using RENBEBEX.BOL.EF_Repositories;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway;
using RENBEBEX.DAL.Gateway;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using RENBEBEX.MPService.Common;
using BOL.Enums;
using BOL.EF_Repositories;

namespace RENBEBEX.MPService
{
    public class EmailProcessor
    {
        /// <summary>
        /// Every data call goes through this repository and carries the connection string, so one
        /// instance serves any number of gateway databases.
        /// </summary>
        private readonly IEmailProcessorRepository _emailProcessorRepository;

        /// <summary>
        /// Builds the concrete repository from a new GatewayConnectionStringBuilder.
        /// </summary>
        public EmailProcessor()
        {
            var gcsb = new GatewayConnectionStringBuilder();
            _emailProcessorRepository = new EmailProcessorRepository(gcsb);
        }


        /// <summary>
        /// Lets the caller supply the repository instead of the default one.
        /// </summary>
        public EmailProcessor(IEmailProcessorRepository emailProcessorRepository)
        {
            _emailProcessorRepository = emailProcessorRepository;
        }

        /// <summary>
        /// Iterates thru the list of gateway connection strings and then processes the email rules for the database
        /// </summary>
        /// <param name="gatewayConnectionStrings"></param>
        public void ProcessRules(List<string> gatewayConnectionStrings)
        {
            // Databases are handled one after another with no catch here, so an exception from any
            // repository call ends the loop for the remaining connection strings.
            foreach (var gatewayConnectionString in gatewayConnectionStrings)
            {
                var emailResponseWhitelist = _emailProcessorRepository.GetResponseWhiteList(gatewayConnectionString);
                var emailAlwaysNotifyList = _emailProcessorRepository.GetAlwaysNotifyList(gatewayConnectionString);
                var emails = _emailProcessorRepository.GetUnprocessedIncomingEmails(gatewayConnectionString);

                // The whitelist and always-notify lists are read once per database and reused for
                // every e-mail in it.
                ProcessRules(emails, gatewayConnectionString, emailResponseWhitelist, emailAlwaysNotifyList);

                // Execute any task on the admin group email accounts
                _emailProcessorRepository.SendAdminEmails(gatewayConnectionString);
            }
        }


        private void ProcessRules(List<Email> emails, string gatewayConnectionString, List<tblEmailProcessorResponseWhitelist> emailResponseWhitelist, List<tblEmailProcessorAlwaysNotify> emailAlwaysNotifyList)
        {
            // Rules are loaded once per database and shared by every e-mail in the batch.
            var rules = _emailProcessorRepository.GetEmailRules(gatewayConnectionString);
            foreach (var email in emails)
            {
                var matchFound = this.ProcessEmail(gatewayConnectionString, email, rules, emailResponseWhitelist, emailAlwaysNotifyList);
                
                if (!matchFound)
                {
                    //If there were no matches then log that the email was processed without a matching rule
                    _emailProcessorRepository.AddLogEntry(gatewayConnectionString, (int)EmailProcessorLOGid.NoMatchedRulesButProcessed, 
                        (int)email.EmailDetails.lIncomingEmailID, null, null, null, "");
                }
                // Runs whether or not a rule matched, and even when attachment saves failed,
                // because SaveAttachment catches every exception it meets.
                _emailProcessorRepository.UpdateEmailStatusToProcessed(gatewayConnectionString, email);
            }
        }

        /// <summary>
        /// Analyses a single email against the email processing rules, and creates attachments if the rules match 
        /// </summary>
        /// <param name="gatewayConnectionString"></param>
        /// <param name="email"></param>
        /// <param name="rules"></param>
        /// <param name="emailResponseWhitelist"></param>
        /// <param name="emailAlwaysNotifyList"></param>
        /// <returns>Return if the email matched any rule or not</returns>
        protected bool ProcessEmail(string gatewayConnectionString, Email email, List<tblEmailRule> rules, 
                                    List<tblEmailProcessorResponseWhitelist> emailResponseWhitelist, List<tblEmailProcessorAlwaysNotify> emailAlwaysNotifyList)
        {
            // Logged before any rule is tested, so every e-mail gets a processing entry even when
            // no rule matches it.
            _emailProcessorRepository.AddLogEntry(gatewayConnectionString, (int)EmailProcessorLOGid.EmailProcessing, 
                (int)email.EmailDetails.lIncomingEmailID, null, null, null, null);

            var matchFound = false;
            var rulesMatched = new List<tblEmailRuleMatch>();
            // Every rule is tried with no early exit, so one e-mail can match several rules, each
            // getting its own match row and its own copy of the attachments.
            foreach (var rule in rules)
            {
                // Split file type filter on comma and make a list with file types eg pdf, jpeg, xlsx
                var fileTypes = (rule.sFileTypeFilter.Length > 0) ? rule.sFileTypeFilter.Split(',').ToList() : new List<string>();
                // Lower-casing lets the filter compare with the lower-cased file extension.
                // Entries are not trimmed, so "pdf, jpeg" gives " jpeg", which never equals an
                // extension.
                fileTypes = fileTypes.ConvertAll(x => x.ToLowerInvariant());                
                if (DoesEmailMatchRule(rule, email, fileTypes))
                {
                    var ruleMatch = new tblEmailRuleMatch
                    {
                        dtProcessed = DateTime.Now,
                        bSuccess = true,
                        lIncomingEmailID = email.EmailDetails.lIncomingEmailID,
                        lEmailRuleID = rule.lEmailRuleID,
                    };
                    // The match row is handed to the repository before attachments are saved;
                    // SaveAttachment may later set bSuccess to false on this same object.
                    _emailProcessorRepository.AddEmailRuleMatch(gatewayConnectionString, ruleMatch);
                    rulesMatched.Add(ruleMatch);
                    // Sets the navigation to the rule just tested, so PrepareEmailBody can read
                    // its sRuleName.
                    ruleMatch.tblEmailRule = rules.FirstOrDefault(x => x.lEmailRuleID == ruleMatch.lEmailRuleID);
                    matchFound = true;

                    _emailProcessorRepository.AddLogEntry(gatewayConnectionString, (int)EmailProcessorLOGid.RuleMatched,
                        (int)email.EmailDetails.lIncomingEmailID, (int)rule.lEmailRuleID, null, null, null);

                    // Each attachment is checked again against this rule's file types in
                    // SaveAttachment. Matching the rule only needs one attachment of a listed
                    // type. A rule without a file-type filter can match an e-mail without an
                    // attachment list, which then has nothing to save.
                    if (email.Attachments != null)
                    {
                        foreach (var attachment in email.Attachments)
                        {
                            SaveAttachment(gatewayConnectionString, _emailProcessorRepository, email, fileTypes, attachment, rule, ruleMatch);
                        }
                    }
                }
            }

            // The response mode is read per e-mail from the gateway options, and the options
            // repository is disposed when the method returns.
            using (var goptrepo = new GatewayOptionsRepository(gatewayConnectionString))
            {
                ResponseToEmailSenderType responseType = goptrepo.GetResponseToEmailSenderType();
                // For example, with the None setting the address is null, so no reply to the
                // sender is built.
                string responseEmailAddress = GetResponseEmailAddressBasedOnSettings(responseType, email, emailResponseWhitelist);
                EmailProcessorFeedbackEmails feedbackEmails = CreateFeedbackEmails(email, rulesMatched, emailAlwaysNotifyList, responseEmailAddress);                
                QueueOutgoingEmails(gatewayConnectionString, feedbackEmails);
                // Returning inside the using block still disposes the options repository first.
                return matchFound;
            }
        }

        /// <summary>
        /// Picks who gets the direct reply: nobody, the sender always, or the sender only when
        /// listed in the whitelist.
        /// </summary>
        protected string GetResponseEmailAddressBasedOnSettings(ResponseToEmailSenderType responseType, Email email, List<tblEmailProcessorResponseWhitelist> emailResponseWhitelist)
        {
            switch (responseType)
            {
                case ResponseToEmailSenderType.None:
                    return null;
                case ResponseToEmailSenderType.All:
                    return email.EmailDetails.sSender;
                case ResponseToEmailSenderType.Whitelist:
                    // The == comparison is exact and case-sensitive, unlike the case-insensitive
                    // sender filter used in rule matching.
                    var whitelistEntry = emailResponseWhitelist.FirstOrDefault(x => x.sEmailAddress == email.EmailDetails.sSender);
                    return whitelistEntry != null ? whitelistEntry.sEmailAddress : null;
                default:
                    return null;         
            }
        }

        /// <summary>
        /// Builds up to two outgoing e-mails that share one body; each subject comes from an app
        /// setting chosen by whether any rule matched.
        /// </summary>
        protected EmailProcessorFeedbackEmails CreateFeedbackEmails(Email email, List<tblEmailRuleMatch> rulesMatched, List<tblEmailProcessorAlwaysNotify> emailAlwaysNotifyList, string respondToEmailAddress)
        {
            var body = PrepareEmailBody(email, rulesMatched);
            var feedbackEmails = new EmailProcessorFeedbackEmails();

            // An e-mail without attachments gets no feedback at all, even when rules matched it.
            if (email.Attachments == null || email.Attachments.Count() == 0)
            {
                // No feedback needed. At the moment feedback is only possible if
                // there is a attachment on the incoming email
                return feedbackEmails;
            }

            //Creates an email for just the sender of the incoming email
            if (respondToEmailAddress != null)
            {
                // A missing app-setting key gives a null subject.
                var subject = rulesMatched?.Count > 0 ? ConfigurationManager.AppSettings["EmailProcessorResponseEmailTitleMatchedRules"] : ConfigurationManager.AppSettings["EmailProcessorResponseEmailTitleNoMatchedRules"];
                feedbackEmails.ResponseToSender = new OutgoingEmail
                {
                    BodyText = body,
                    Subject = subject,
                    EmailAddresses = new List<string>() { respondToEmailAddress },
                };
            }

            // With no always-notify list, only the sender reply, if any, is returned.
            if (emailAlwaysNotifyList == null)
            {
                return feedbackEmails;
            }

            //Create email for the always notify email addresses
            var emailAlwaysNotifyAddresses = new List<string>();
            foreach (var emailAlwaysNotify in emailAlwaysNotifyList)
            {
                // Don't send double emails if same email address
                if (emailAlwaysNotify.sEmailAddress != respondToEmailAddress)
                {
                    emailAlwaysNotifyAddresses.Add(emailAlwaysNotify.sEmailAddress);
                }
            }
            if (emailAlwaysNotifyAddresses.Any())
            {
                var subject = rulesMatched?.Count > 0 ? ConfigurationManager.AppSettings["EmailProcessorAlwaysNotifyEmailTitleMatchedRules"] : ConfigurationManager.AppSettings["EmailProcessorAlwaysNotifyEmailTitleNoMatchedRules"];
                feedbackEmails.ResponseToAlwaysNotifyList = new OutgoingEmail
                {
                    Subject = subject,
                    BodyText = body,
                    EmailAddresses = emailAlwaysNotifyAddresses
                };
            }

            return feedbackEmails;
        }

        /// <summary>
        /// Each outgoing e-mail is saved first to get its id, then its recipients are attached as
        /// contact ids; the sender reply and the list e-mail are stored as separate e-mails.
        /// </summary>
        private void QueueOutgoingEmails(string gatewayConnectionString, EmailProcessorFeedbackEmails feedbackEmails)
        {
            if (feedbackEmails.ResponseToSender != null && feedbackEmails.ResponseToSender.EmailAddresses.Any())
            {
                int lOutgoingEmailId = _emailProcessorRepository.SaveEmail(gatewayConnectionString,
                    feedbackEmails.ResponseToSender.Subject,
                    feedbackEmails.ResponseToSender.BodyText);

                // The sender reply always holds exactly one address, so only the first is used.
                var responseToSenderContactIds = new List<int>()
                {
                    _emailProcessorRepository.GetOrCreateContact(gatewayConnectionString, feedbackEmails.ResponseToSender.EmailAddresses.First())
                };

                _emailProcessorRepository.AddEmailRecipients(gatewayConnectionString, responseToSenderContactIds, lOutgoingEmailId);
            }

            //Email to CC/Always notify
            if (feedbackEmails.ResponseToAlwaysNotifyList != null && feedbackEmails.ResponseToAlwaysNotifyList.EmailAddresses.Any())
            {
                int lOutgoingEmailId = _emailProcessorRepository.SaveEmail(gatewayConnectionString, 
                    feedbackEmails.ResponseToAlwaysNotifyList.Subject, 
                    feedbackEmails.ResponseToAlwaysNotifyList.BodyText);

                List<int> contactIdList = new List<int>();
                foreach (var emailAddress in feedbackEmails.ResponseToAlwaysNotifyList.EmailAddresses)
                {
                    contactIdList.Add(_emailProcessorRepository.GetOrCreateContact(gatewayConnectionString, emailAddress));
                }

                _emailProcessorRepository.AddEmailRecipients(gatewayConnectionString, contactIdList, lOutgoingEmailId);
            }
        }
        
        /// <summary>
        /// The header setting is a format string filled with sender {0}, subject {1} and received
        /// time {2}; InvariantCulture fixes the date layout, and a missing header setting gives an
        /// empty header.
        /// </summary>
        private static string PrepareEmailBody(Email email, List<tblEmailRuleMatch> rulesMatched)
        {
            string body = string.Format(CultureInfo.InvariantCulture, ConfigurationManager.AppSettings["EmailProcessorEmailBodyHeader"] ?? "",
                                        email.EmailDetails.sSender, email.EmailDetails.sSubject, email.EmailDetails.dtReceived);
            // Display matched rules if there are any
            if (rulesMatched?.Count > 0)
            {
                body += ConfigurationManager.AppSettings["EmailProcessorEmailBodyMatchedRules"];
                // Each rule name goes on its own line; this relies on tblEmailRule having been set
                // when the match was made.
                foreach (var rule in rulesMatched)
                    body = body + rule.tblEmailRule.sRuleName + "\n";
            }
            else
                body += ConfigurationManager.AppSettings["EmailProcessorResponseEmailBodyNoMatchedRules"];

            return body;
        }

        /// <summary>
        /// Copies one attachment for one matched rule. Each known exception gets its own log id,
        /// with the inner exception's HResult and message used when there is one. Only directory
        /// and access errors mark the match as failed; the others are just logged. Nothing is
        /// rethrown, so the remaining attachments and rules still run.
        /// </summary>
        private void SaveAttachment(
            string gatewayConnectionString, 
            IEmailProcessorRepository emailProcessorRepository,
            Email email, 
            List<string> fileTypes, 
            IncomingEmbeddedEmail att, 
            tblEmailRule rule, 
            tblEmailRuleMatch ruleMatch)
        {
            // The rule matched because at least one attachment fits, so the other attachments must
            // be filtered again here.
            if (!AttachmentFileTypeMatchesFilter(fileTypes, att.EmbeddedFile))
            {
                return;
            }

            var incomingId = att.incomingId;
            try
            {
                // The folder is looked up for each attachment from the rule's database and
                // auto-import ids.
                var autoimportfolder = emailProcessorRepository.GetAutoImportFolder(rule.lDatabaseID, rule.lAutoImportID, gatewayConnectionString);
                emailProcessorRepository.SaveFileToDisk(att.EmbeddedFile.oFile, autoimportfolder, att.EmbeddedFile.sFileName, att.EmbeddedFile.sMimeType);
                _emailProcessorRepository.AddLogEntry(gatewayConnectionString, (int)EmailProcessorLOGid.AttachmentSavedToLocation,
                    (int)email.EmailDetails.lIncomingEmailID, (int)rule.lEmailRuleID, (int)incomingId, null, string.Empty);
            }
            catch (DirectoryNotFoundException ex)
            {
                emailProcessorRepository.AddLogEntry(gatewayConnectionString, (int)EmailProcessorLOGid.DirectoryNotFoundError,
                    (int)email.EmailDetails.lIncomingEmailID, (int)rule.lEmailRuleID, (int)incomingId, ex.InnerException != null ? ex.InnerException.HResult : ex.HResult, ex.InnerException != null ? ex.InnerException.Message : ex.Message);
                ruleMatch.bSuccess = false;
            }
            catch (UnauthorizedAccessException ex)
            {
                emailProcessorRepository.AddLogEntry(gatewayConnectionString, (int)EmailProcessorLOGid.UnauthorizedAccessError,
                    (int)email.EmailDetails.lIncomingEmailID, (int)rule.lEmailRuleID, (int)incomingId, ex.InnerException != null ? ex.InnerException.HResult : ex.HResult, ex.InnerException != null ? ex.InnerException.Message : ex.Message);
                ruleMatch.bSuccess = false;
            }
            catch (AutoImportFolderNotInDBException ex)
            {
                emailProcessorRepository.AddLogEntry(gatewayConnectionString, (int)EmailProcessorLOGid.AutoImportFolderNotInDB,
                    (int)email.EmailDetails.lIncomingEmailID, (int)rule.lEmailRuleID, (int)incomingId, ex.InnerException != null ? ex.InnerException.HResult : ex.HResult, ex.InnerException != null ? ex.InnerException.Message : ex.Message);
            }
            catch (SelectedDatabaseDoesNotExistException ex)
            {
                emailProcessorRepository.AddLogEntry(gatewayConnectionString, (int)EmailProcessorLOGid.DatabaseDoesNotExist,
                    (int)email.EmailDetails.lIncomingEmailID, (int)rule.lEmailRuleID, (int)incomingId, ex.InnerException != null ? ex.InnerException.HResult : ex.HResult, ex.InnerException != null ? ex.InnerException.Message : ex.Message);
            }
            catch (Exception ex)
            {
                emailProcessorRepository.AddLogEntry(gatewayConnectionString, (int)EmailProcessorLOGid.GeneralError,
                    (int)email.EmailDetails.lIncomingEmailID, (int)rule.lEmailRuleID, (int)incomingId, ex.InnerException != null ? ex.InnerException.HResult : ex.HResult, ex.InnerException != null ? ex.InnerException.Message : ex.Message);
            }

        }

        /// <summary>
        /// All four tests must pass; an empty filter on a rule always passes its test.
        /// </summary>
        public bool DoesEmailMatchRule(tblEmailRule rule, Email email, List<string> fileTypes)
        {
            return DoesSubjectNameMatchRule(rule, email.EmailDetails.sSubject) && DoesEmailBodyMatchRule(rule, email.EmailDetails.sBody)
                && IsSenderInWhitelist(rule, email) && IsFileTypeInWhitelist(email, fileTypes);
        }

        private static bool DoesEmailBodyMatchRule(tblEmailRule rule, string emailBody)
        {
            if (string.IsNullOrEmpty(rule.sMessageFilter))
            {
                return true;
            }

            if (string.IsNullOrEmpty(emailBody))
            {
                return false;
            }

            // A case-insensitive substring test over the whole body.
            return emailBody.IndexOf(rule.sMessageFilter, StringComparison.InvariantCultureIgnoreCase) >= 0;            
        }

        /// <summary>
        /// An attachment's extension is the text after its last dot, lower-cased: "scan.PDF" gives
        /// "pdf", and a name with no dot gives the whole name.
        /// </summary>
        private static bool IsFileTypeInWhitelist(Email email, List<string> fileTypes)
        {
            if (fileTypes == null || fileTypes.Count == 0)
            {
                // The rule does not have whitelist file type filter
                return true;
            }

            // With a file-type filter but no attachment list, the rule does not match.
            if (email.Attachments == null)
            {
                // Since the whitelist filter isn't null an email without attachments is 
                // ignored by the email processor
                return false;
            }

            // Do any have any whitelisted filetypes in it
            return email.Attachments
                .Select(x => x.EmbeddedFile.sFileName.Split('.').Last().ToLowerInvariant())
                .Intersect(fileTypes)
                .Any();
        }

        private static bool IsSenderInWhitelist(tblEmailRule rule, Email email)
        {
            if (string.IsNullOrEmpty(rule.sSenderFilter))
            {
                return true;
            }

            // Commas separate sender addresses, which are compared case-insensitively but not
            // trimmed, so a space after a comma stops that address from matching.
            var senders = rule.sSenderFilter.Split(',').ToList();
            return senders.Any(x => x.Equals(email.EmailDetails.sSender, StringComparison.InvariantCultureIgnoreCase));
        }

        private bool DoesSubjectNameMatchRule(tblEmailRule rule, string subject)
        {
            if (string.IsNullOrEmpty(rule.sSubjectFilter))
            {
                return true;
            }

            // The numeric type id is cast to the enum; an unknown value falls to the default case
            // and matches.
            switch ((EmailRuleSubjectNameMatchType)rule.lEmailRuleSubjectNameMatchTypeID)
            {
                case EmailRuleSubjectNameMatchType.ExactMatch:
                    // Both sides are trimmed and compared without case, so " Invoice " equals
                    // "invoice".
                    return string.Equals(subject?.Trim(), rule.sSubjectFilter?.Trim(), StringComparison.InvariantCultureIgnoreCase);
                case EmailRuleSubjectNameMatchType.Contains:
                    // A null subject contains nothing, because the filter is not empty here.
                    return subject != null && subject.IndexOf(rule.sSubjectFilter?.Trim(), StringComparison.InvariantCultureIgnoreCase) >= 0;
                default:
                    return true;
            }
        }

        /// <summary>
        /// An empty list matches any file. Otherwise the extension is cut out: with length L and
        /// last dot at d, it starts at d+1 and is L-d-1 long. For "scan.Pdf", L=8 and d=4, giving
        /// "Pdf", which becomes "pdf". With no dot, d=-1 and the whole name is used.
        /// </summary>
        public bool AttachmentFileTypeMatchesFilter(List<string> fileTypes, tblEmbeddedFile embeddedFile)
        {
            if (!fileTypes.Any() || (fileTypes.Any() && fileTypes.ConvertAll(x => x.ToLower()).Contains(
                embeddedFile.sFileName.Substring(embeddedFile.sFileName.Length - (embeddedFile.sFileName.Length - embeddedFile.sFileName.LastIndexOf(".") - 1)
                , embeddedFile.sFileName.Length - embeddedFile.sFileName.LastIndexOf(".") - 1).ToLower())))
            {
                return true;
            }

            return false;
        }

    }
}
