/*
 * Reads and writes the email gateway's data for the email processor: incoming emails, their
 * attachments and rule matches, processor logs, email rules, account settings and three recipient
 * lists. Each public method builds its own gateway context with EFGatewayContextBuilder, runs one
 * query or update, and disposes the context before returning. No state is kept between calls. Rule
 * and auto-import lookups also open an MPEntities context for the rule's database, but only after
 * GatewayDatabase.GetMP5Database returns a non-null result for that id. Account settings can be
 * tested live over IMAP or POP3 and SMTP, and three small fixed lists supply id/name choices.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Core;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using RENBEBEX.BOL.ClientData.Databases;
using RENBEBEX.BOL.ClientData.EmailProcessor;
using RENBEBEX.BOL.ClientData.Importer;
using RENBEBEX.BOL.Enums;
using RENBEBEX.DAL;
using RENBEBEX.DAL.Gateway;
using Limilabs.Client.IMAP;
using Limilabs.Client.POP3;
using Limilabs.Client.SMTP;
using Limilabs.Mail;
using Limilabs.Mail.Headers;

namespace RENBEBEX.BOL
{
    /// <summary>
    /// The class has no fields, so one instance can serve any number of calls in any order.
    /// </summary>
    public class EmailProcessorRepository
    {
        /// <summary>
        /// An id/name pair for an authentication choice, filled by GetAuthenticationTypes. Unlike
        /// the other two pairs, its properties have public setters.
        /// </summary>
        public class AuthenicationType
        {
            public int Id { get; set; }
            public string TypeName { get; set; }

            public AuthenicationType(int id, string name)
            {
                Id = id;
                TypeName = name;
            }
        }

        /// <summary>
        /// A read-only id/name pair for an encryption choice, filled by GetEncryptionTypes with 0
        /// None, 1 SSL and 2 TLS.
        /// </summary>
        public class EncryptionType
        {
            public int Id { get; }
            public string EncryptionName { get; }

            public EncryptionType(int id, string name)
            {
                Id = id;
                EncryptionName = name;
            }
        }

        /// <summary>
        /// A read-only id/name pair for an incoming protocol choice, filled by GetIncomingProtocols
        /// with 0 POP and 1 IMAP.
        /// </summary>
        public class ProtocolType
        {
            public int Id { get; }
            public string ProtocolName { get; }

            public ProtocolType(int id, string name)
            {
                Id = id;
                ProtocolName = name;
            }
        }

        /// <summary>
        /// The result of GetLastEmailProcessorRan: the timestamp and message text of the latest
        /// activity row logged under the Email Processor application.
        /// </summary>
        public class EmailProcessorLastRanInfo
        {
            public DateTime? LastRan { get; set; }
            public string Message { get; set; }
        }

        /// <summary>
        /// Returns only rules not marked deleted. The overload does the mapping and the per-rule
        /// splitting.
        /// </summary>
        public List<EmailRule> GetAllEmailRules()
        {
            return GetAllEmailRules(false);
        }

        /// <summary>
        /// Queues an incoming email to be processed again. It removes every rule match recorded for
        /// the email and clears bProcessed, saving both in a single SaveChanges call. If no email
        /// has this id, nothing is changed, and the returned string is "ok" either way.
        /// </summary>
        public string EmailRetry(int id)
        {
            using (var context = new EFGatewayContextBuilder().Build())
            {
                var row = context.tblIncomingEmails.Find(id);
                // The old matches are removed so that the rerun starts with no match rows for this
                // email. Otherwise GetAllRulesForGivenEmail and the match counts would mix old and
                // new results.
                var matches = context.tblEmailRuleMatches.Where(x => x.lIncomingEmailID == id).ToList();

                if (row != null)
                {
                    foreach (var rowMatches in matches)
                    {
                        context.tblEmailRuleMatches.Remove(rowMatches);
                    }

                    // mark this one to be processed
                    row.bProcessed = false;

                    // Setting the state to Modified makes EF write every column of the row, not
                    // only bProcessed. This holds even when the flag was already false.
                    context.Entry(row).State = EntityState.Modified;
                    context.SaveChanges();
                }
            }

            return "ok";
        }

        /// <summary>
        /// Returns the processor logs for one incoming email, newest first, flattened with the
        /// action name, rule name, attachment file name and the email's sender and subject. The
        /// projection is translated to SQL and run at ToList, so navigation values that are absent
        /// come back as null rather than throwing.
        /// </summary>
        public List<global::BOL.ClientData.EmailLog> GetEmailLogsForSingleEmail(int incomingEmailId)
        {
            using (var context = new EFGatewayContextBuilder().Build())
            {
                var logs = context.tblEmailProcessorLogs
                    .Where(e => e.tblIncomingEmail.lIncomingEmailID == incomingEmailId)
                    .OrderByDescending(e => e.dtCreated)
                    .Select(e => new global::BOL.ClientData.EmailLog
                    {
                        dtCreated = e.dtCreated,
                        dtCreatedString = e.dtCreated.ToString(),
                        lEmailProcessorActionID = e.lEmailProcessorActionID,
                        lEmailProcessorLogID = e.lEmailProcessorLogID,
                        lEmailRuleID = e.lEmailRuleID,
                        lErrorNumber = e.lErrorNumber,
                        lIncomingEmailAttachmentID = e.lIncomingEmailAttachmentID,
                        lIncomingEmailID = e.lIncomingEmailID,
                        sErrorDescription = e.sErrorDescription,
                        sAction = e.tblEmailProcessorAction.sAction,
                        sFileName = e.tblIncomingEmailAttachment.tblEmbeddedFile.sFileName,
                        sRuleName = e.tblEmailRule.sRuleName,
                        sSender = e.tblIncomingEmail.sSender,
                        sSubject = e.tblIncomingEmail.sSubject
                    });

                // ToList runs the query while the context is still open. Returning the unevaluated
                // query would leave it bound to a disposed context.
                return logs.ToList();
            }
        }

        /// <summary>
        /// Returns every processor log, newest first. GroupJoin pairs each log with all attachments
        /// of its incoming email and keeps logs that have none. AttachmentCount skips parts flagged
        /// bHTMLBodyPart: an email with one HTML body part and two files gives 2. Unlike the
        /// single-email version, dtCreatedString and lIncomingEmailAttachmentID are not filled.
        /// </summary>
        public List<global::BOL.ClientData.EmailLog> GetAllEmailLogs()
        {
            using (var context = new EFGatewayContextBuilder().Build())
            {
                var logs = context.tblEmailProcessorLogs.GroupJoin(context.tblIncomingEmailAttachments,
                        e => e.lIncomingEmailID,
                        att => att.lIncomingEmailID, (e, emailAttch) => new {e, emailAttch})
                    .OrderByDescending(joined => joined.e.dtCreated)
                    .Select(joined => new global::BOL.ClientData.EmailLog
                    {
                        dtCreated = joined.e.dtCreated,
                        lEmailProcessorActionID = joined.e.lEmailProcessorActionID,
                        lEmailProcessorLogID = joined.e.lEmailProcessorLogID,
                        lEmailRuleID = joined.e.lEmailRuleID,
                        lErrorNumber = joined.e.lErrorNumber,
                        AttachmentCount = (from x in joined.emailAttch where x.bHTMLBodyPart == false select x).Count(),
                        lIncomingEmailID = joined.e.lIncomingEmailID,
                        sErrorDescription = joined.e.sErrorDescription,
                        sAction = joined.e.tblEmailProcessorAction.sAction,
                        sFileName = joined.e.tblIncomingEmailAttachment.tblEmbeddedFile.sFileName,
                        sRuleName = joined.e.tblEmailRule.sRuleName,
                        sSender = joined.e.tblIncomingEmail.sSender,
                        sSubject = joined.e.tblIncomingEmail.sSubject
                    });

                // No filter or paging is applied, so the whole log table is loaded.
                return logs.ToList();
            }
        }

        /// <summary>
        /// Uses the same projection as GetAllEmailLogs, narrowed by an optional date range and a
        /// text search. Each date string is parsed with the culture named by language. An empty,
        /// null or unparsable string drops that bound instead of failing. An unknown culture name
        /// makes the CultureInfo constructor throw before any query runs. Strings that parse are
        /// rewritten through the ref parameters as short date strings, formatted in the current
        /// thread culture rather than the parsing culture.
        /// </summary>
        public List<global::BOL.ClientData.EmailLog> GetEmailLogsFromGatewayFilteredByDate(ref string dateFrom, ref string dateTo, string language, string search)
        {
            var gatewayCultureInfo = new CultureInfo(language);

            var dateFilterFromExists = true;
            var dateFilterToExists = true;

            // These defaults only reach a filter when the matching flag stays true.
            var dateFromDateTime = new DateTime();
            var dateToDateTime = new DateTime();

            try
            {
                dateFromDateTime = DateTime.Parse(dateFrom, gatewayCultureInfo);
                dateFrom = dateFromDateTime.ToShortDateString();
            }
            catch (Exception)
            {
                // A missing or malformed dateFrom leaves the range open at the start.
                dateFilterFromExists = false;
            }

            try
            {
                dateToDateTime = DateTime.Parse(dateTo, gatewayCultureInfo);
                // Moves the upper bound to the last second of that day, so logs from the whole day
                // match. A dateTo at midnight becomes the same day at 23:59:59. A dateTo that
                // already carries a time of 12:00 ends at 11:59:59 on the next day.
                dateToDateTime = dateToDateTime + new TimeSpan(23, 59, 59);
                dateTo = dateToDateTime.ToShortDateString();
            }
            catch (Exception)
            {
                // A missing or malformed dateTo leaves the range open at the end.
                dateFilterToExists = false;
            }

            using (var context = new EFGatewayContextBuilder().Build())
            {
                var logs = context.tblEmailProcessorLogs.GroupJoin(context.tblIncomingEmailAttachments,
                        e => e.lIncomingEmailID,
                        att => att.lIncomingEmailID, (e, emailAttch) => new {e, emailAttch})
                    .OrderByDescending(joined => joined.e.dtCreated)
                    .Select(joined => new global::BOL.ClientData.EmailLog
                    {
                        dtCreated = joined.e.dtCreated,
                        lEmailProcessorActionID = joined.e.lEmailProcessorActionID,
                        lEmailProcessorLogID = joined.e.lEmailProcessorLogID,
                        lEmailRuleID = joined.e.lEmailRuleID,
                        lErrorNumber = joined.e.lErrorNumber,
                        AttachmentCount = (from x in joined.emailAttch where x.bHTMLBodyPart == false select x).Count(),
                        lIncomingEmailID = joined.e.lIncomingEmailID,
                        sErrorDescription = joined.e.sErrorDescription,
                        sAction = joined.e.tblEmailProcessorAction.sAction,
                        sFileName = joined.e.tblIncomingEmailAttachment.tblEmbeddedFile.sFileName,
                        sRuleName = joined.e.tblEmailRule.sRuleName,
                        sSender = joined.e.tblIncomingEmail.sSender,
                        sSubject = joined.e.tblIncomingEmail.sSubject
                    });

                // The filters are composed after the projection, but EF still translates
                // everything into one SQL statement that runs at ToList. When neither bound
                // parsed, no date filter is added.
                if (dateFilterFromExists && dateFilterToExists)
                {
                    logs = logs.Where(x => x.dtCreated >= dateFromDateTime && x.dtCreated <= dateToDateTime);
                }
                else if (dateFilterFromExists && !dateFilterToExists)
                {
                    logs = logs.Where(x => x.dtCreated >= dateFromDateTime);
                }
                else if (!dateFilterFromExists && dateFilterToExists)
                {
                    logs = logs.Where(x => x.dtCreated <= dateToDateTime);
                }

                // Performs a substring match against subject, sender, rule name and attachment
                // file name. A null or empty search skips it. Contains becomes a SQL LIKE, so case
                // sensitivity follows the database collation.
                if (!string.IsNullOrEmpty(search))
                {
                    logs = logs.Where(
                        x =>
                            x.sSubject.Contains(search) || x.sSender.Contains(search) ||
                            x.sRuleName.Contains(search) || x.sFileName.Contains(search));
                }

                return logs.ToList();
            }
        }

        /// <summary>
        /// Returns the file names of one email's attachments, leaving out parts flagged as the HTML
        /// body. An unknown id gives an empty list.
        /// </summary>
        public List<string> GetAllAttachmentsForGivenEmail(int id)
        {
            using (var context = new EFGatewayContextBuilder().Build())
            {
                var attachments =
                    context.tblIncomingEmailAttachments.Where(e => e.lIncomingEmailID == id && e.bHTMLBodyPart == false)
                        .Select(e => e.tblEmbeddedFile.sFileName);

                return attachments.ToList();
            }
        }

        /// <summary>
        /// Returns one rule name per match row for the email. The list is empty if the email
        /// matched nothing or its matches were removed by EmailRetry.
        /// </summary>
        public List<string> GetAllRulesForGivenEmail(int id)
        {
            using (var context = new EFGatewayContextBuilder().Build())
            {
                var rules =
                    context.tblEmailRuleMatches.Where(e => e.lIncomingEmailID == id).Select(e => e.tblEmailRule.sRuleName);

                return rules.ToList();
            }
        }

        /// <summary>
        /// Returns every incoming email, most recently received first, with flags and counts
        /// computed in SQL. bAttachments and lNumberOfAttachments ignore HTML body parts.
        /// bSuccessStatus is true only when the email has at least one real attachment, at least
        /// one rule match, and no match with bSuccess false. For example, two matches with one
        /// failed gives false. sBody is included, so each row carries the full message text.
        /// </summary>
        public List<IncomingEmail> GetAllEmailsFromGateway()
        {
            using (var context = new EFGatewayContextBuilder().Build())
            {
                var emails =
                    context.tblIncomingEmails.OrderByDescending(e => e.dtReceived).Select(e => new IncomingEmail
                    {
                        lIncomingEmailID = e.lIncomingEmailID,
                        dtReceived = e.dtReceived,
                        sSender = e.sSender,
                        sSubject = e.sSubject,
                        bHTMLEmail = e.bHTMLEmail,
                        sBody = e.sBody,
                        bProcessed = e.bProcessed,
                        bAttachments = e.tblIncomingEmailAttachments.Any(x => x.bHTMLBodyPart == false),
                        bMatchesRules = e.tblEmailRuleMatches.Count > 0,
                        bSuccessStatus =
                            e.tblIncomingEmailAttachments.Any(x => x.bHTMLBodyPart == false) &&
                            e.tblEmailRuleMatches.Count > 0 && e.tblEmailRuleMatches.Count(x => x.bSuccess == false) == 0,
                        lNumberOfAttachments = e.tblIncomingEmailAttachments.Count(x => x.bHTMLBodyPart == false),
                        lNumberOfMatchedRules = e.tblEmailRuleMatches.Count
                    });

                return emails.ToList();
            }
        }

        /// <summary>
        /// Uses the same projection as GetAllEmailsFromGateway, filtered on dtReceived by an
        /// optional range. Both dates are parsed and rewritten as in
        /// GetEmailLogsFromGatewayFilteredByDate, and there is no text search. Here bSuccessStatus
        /// is expressed with All over the matches, requiring every match's bSuccess to differ from
        /// false.
        /// </summary>
        public List<IncomingEmail> GetEmailsFromGatewayFilteredByDate(ref string dateFrom, ref string dateTo, string language)
        {
            var gatewayCultureInfo = new CultureInfo(language);

            var dateFilterFromExists = true;
            var dateFilterToExists = true;

            var dateFromDateTime = new DateTime();
            var dateToDateTime = new DateTime();

            try
            {
                dateFromDateTime = DateTime.Parse(dateFrom, gatewayCultureInfo);
                dateFrom = dateFromDateTime.ToShortDateString();
            }
            catch (Exception)
            {
                // An unparsable dateFrom leaves the start of the range open.
                dateFilterFromExists = false;
            }

            try
            {
                dateToDateTime = DateTime.Parse(dateTo, gatewayCultureInfo);
                // The upper bound is pushed to 23:59:59 of the parsed day, so emails received at
                // any time on that day are included.
                dateToDateTime = dateToDateTime + new TimeSpan(23, 59, 59);
                dateTo = dateToDateTime.ToShortDateString();
            }
            catch (Exception)
            {
                dateFilterToExists = false;
            }

            using (var context = new EFGatewayContextBuilder().Build())
            {
                var emails =
                    context.tblIncomingEmails.OrderByDescending(e => e.dtReceived).Select(e => new IncomingEmail
                    {
                        lIncomingEmailID = e.lIncomingEmailID,
                        dtReceived = e.dtReceived,
                        sSender = e.sSender,
                        sSubject = e.sSubject,
                        bHTMLEmail = e.bHTMLEmail,
                        sBody = e.sBody,
                        bProcessed = e.bProcessed,
                        bAttachments = e.tblIncomingEmailAttachments.Any(x => x.bHTMLBodyPart == false),
                        bMatchesRules = e.tblEmailRuleMatches.Count > 0,
                        bSuccessStatus =
                            e.tblIncomingEmailAttachments.Any(x => x.bHTMLBodyPart == false) &&
                            e.tblEmailRuleMatches.Count > 0 && e.tblEmailRuleMatches.All(x => x.bSuccess != false),
                        lNumberOfAttachments = e.tblIncomingEmailAttachments.Count(x => x.bHTMLBodyPart == false),
                        lNumberOfMatchedRules = e.tblEmailRuleMatches.Count
                    });

                // Each bound that parsed adds a condition on dtReceived. With neither, every email
                // is returned.
                if (dateFilterFromExists && dateFilterToExists)
                {
                    emails = emails.Where(x => x.dtReceived >= dateFromDateTime && x.dtReceived <= dateToDateTime);
                }
                else if (dateFilterFromExists && !dateFilterToExists)
                {
                    emails = emails.Where(x => x.dtReceived >= dateFromDateTime);
                }
                else if (!dateFilterFromExists && dateFilterToExists)
                {
                    emails = emails.Where(x => x.dtReceived <= dateToDateTime);
                }

                return emails.ToList();
            }
        }

        /// <summary>
        /// Loads rules by their bDeleted flag: true returns only deleted rules, and false returns
        /// only the others. The projection runs in SQL. Then, in memory, each rule's stored sender
        /// and file-type strings are split into individual items, and DatabaseExists is set from
        /// GatewayDatabase.GetMP5Database. That lookup runs once per rule, so ten rules make ten
        /// calls.
        /// </summary>
        public List<EmailRule> GetAllEmailRules(bool deleted)
        {
            using (var context = new EFGatewayContextBuilder().Build())
            {
                var rules =
                    context.tblEmailRules.Where(r => deleted ? r.bDeleted : r.bDeleted == false).Select(r => new EmailRule
                    {
                        RuleID = r.lEmailRuleID,
                        RuleName = r.sRuleName,
                        UpdatedDate = r.dtUpdate,
                        UpdatedUserID = r.uUpdateUserID,
                        UpdatedUserName = r.aspnet_Users.UserName,
                        Senders = r.sSenderFilter,
                        Subject = r.sSubjectFilter,
                        BodyText = r.sMessageFilter,
                        FileTypes = r.sFileTypeFilter,
                        DatabaseID = r.lDatabaseID,
                        DatabaseName = r.tblDatabase.DatabaseName,
                        AutoImportFolderID = r.lAutoImportID,
                        EmailRuleSubjectNameMatchTypeID = (global::BOL.Enums.EmailRuleSubjectNameMatchType) r.lEmailRuleSubjectNameMatchTypeID
                    }).ToList();

                // split our FileType, Sender strings into sets of the individual items
                foreach (var rule in rules)
                {
                    rule.SplitFileTypes();
                    rule.SplitSenders();

                    // Check to see if the mp5 database we relate to exists
                    rule.DatabaseExists = GatewayDatabase.GetMP5Database(rule.DatabaseID) == null ? false : true;
                }

                return rules;
            }
        }

        /// <summary>
        /// Returns one non-deleted rule with AutoImportName read from the auto-import row in that
        /// rule's own database. It loads all non-deleted rules and picks by id, so a missing or
        /// deleted id makes First throw InvalidOperationException. When the database lookup returns
        /// null, AutoImportName stays unset. When the database exists but holds no auto-import with
        /// that id, First throws.
        /// </summary>
        public EmailRule GetSingleEmailRule(int ruleId)
        {
            var rule = GetAllEmailRules().Where(r => r.RuleID == ruleId).First();

            var database = GatewayDatabase.GetMP5Database(rule.DatabaseID);
            if (database != null)
            {
                // A separate MPEntities context is opened on the connection string for the rule's
                // database id. It is independent of the gateway context.
                using (var context = new MPEntities(MPDatabase.GetEntityFrameworkConnectionString(rule.DatabaseID)))
                {
                    var autoImport = context.tblAutoImports
                        .Where(a => a.lAutoImportID == rule.AutoImportFolderID)
                        .Select(a => new AutoImport {AutoImportID = a.lAutoImportID, Name = a.sName, Comment = a.sComment, Location = a.sLocation, Deleted = a.bDeleted}).First();

                    rule.AutoImportName = autoImport.Name;
                }
            }

            return rule;
        }

        /// <summary>
        /// Inserts a rule when RuleID is 0; otherwise it updates the row with that id, and First
        /// throws if none exists. Saving always clears bDeleted and bInactive, so saving a deleted
        /// rule restores it. The caller's rule object also changes, because its sender and
        /// file-type items are joined back into strings first. The update user is looked up by name
        /// among users with a membership row. If none matches, FirstOrDefault gives the id type's
        /// default value.
        /// </summary>
        public void SaveEmailRule(EmailRule rule, string username)
        {
            using (var context = new EFGatewayContextBuilder().Build())
            {
                var userId = context.aspnet_Users.Where(u => u.UserName == username &&
                                                              u.aspnet_Membership != null)
                    .Select(u => u.UserId).FirstOrDefault();

                tblEmailRule r;

                if (rule.RuleID == 0)
                {
                    r = new tblEmailRule();
                    // The new entity is tracked as soon as it is added, and EF inserts it with
                    // whatever field values it holds when SaveChanges runs below.
                    context.tblEmailRules.Add(r);
                }
                else
                {
                    r = context.tblEmailRules.Where(e => e.lEmailRuleID == rule.RuleID).First();
                }

                // convert FileType, Sender lists to strings with a delimiter before save
                rule.JoinFileTypes();
                rule.JoinSenders();

                // Every editable column is copied from the model, so a field the caller left unset
                // overwrites the stored value.
                r.sRuleName = rule.RuleName;
                r.sSubjectFilter = rule.Subject;
                r.sMessageFilter = rule.BodyText;
                r.lDatabaseID = rule.DatabaseID;
                r.lAutoImportID = rule.AutoImportFolderID;
                r.sSenderFilter = rule.Senders;
                r.sFileTypeFilter = rule.FileTypes;
                r.bDeleted = false;
                r.bInactive = false;
                // The enum is narrowed to a byte for the column, so its values must stay within 0
                // to 255.
                r.lEmailRuleSubjectNameMatchTypeID = (byte)rule.EmailRuleSubjectNameMatchTypeID;

                // Stamped with local server time.
                r.dtUpdate = DateTime.Now;
                r.uUpdateUserID = userId;

                context.SaveChanges();
            }
        }

        /// <summary>
        /// Soft delete: the row stays with bDeleted set, so GetAllEmailRules(true) still returns it
        /// and SaveEmailRule with its id brings it back. First throws if the id does not exist.
        /// </summary>
        public void DeleteRule(int ruleId)
        {
            using (var context = new EFGatewayContextBuilder().Build())
            {
                var r = context.tblEmailRules.Where(e => e.lEmailRuleID == ruleId).First();
                r.bDeleted = true;
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Returns the account settings from the first row of the table, mapped to the model. When
        /// the table is empty, it returns a default that holds only today's date as the download
        /// start. dtDownloadFromString is always filled: as yyyy-MM-dd in the invariant culture, or
        /// empty when no date is stored. When running the query fails with a SqlException inside,
        /// that inner exception is thrown so callers can catch the SQL error directly. Other
        /// command failures are rethrown unchanged.
        /// </summary>
        public EmailAccountSettings GetEmailAccountSettings()
        {
            EmailAccountSettings results;

            using (var context = new EFGatewayContextBuilder().Build())
            {
                try
                {
                    // The stored numbers for authentication, encryption, protocol and password
                    // format are cast directly to enums, so they must match the enum values.
                    results = (context.tblEmailAccountSettings.Select(e => new EmailAccountSettings
                    {
                        AccountName = e.sAccountName,
                        AgentName = e.sAgentName,
                        Authentication = (EmailAuthenticationType?) e.lAuthentication,
                        EmailAccountSettingsID = e.lEmailAccountSettingsID,
                        EmailAddress = e.sEmailAddress,
                        Encryption = (EmailEncryptionType) e.yEncryption,
                        Footer = e.sFooter,
                        IncomingPort = e.lIncomingPort,
                        IncomingProtocol = (EmailIncomingProtocol) e.yIncomingProtocol,
                        IncomingServer = e.sIncomingServer,
                        OutgoingPort = e.lOutgoingPort,
                        Password = e.sPassword,
                        RemoveFromServer = e.bRemoveFromServer,
                        SettingsLocation = e.sSettingsLocation,
                        SMTPServer = e.sSMTPServer,
                        dtDownloadFrom = e.dtDownloadFrom,
                        ExplicitSSLRequired = e.bExplicitSSLRequired,
                        PasswordFormat = (EmailPasswordFormat) e.lPasswordFormat
                    }).FirstOrDefault());

                    if (results != null)
                    {
                        if (results.dtDownloadFrom.HasValue)
                            results.dtDownloadFromString = Convert.ToString(results.dtDownloadFrom.Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
                        else
                        {
                            results.dtDownloadFromString = "";
                        }
                    }
                    else
                    {
                        // The default is today at midnight, local time. A call made at 15:30 gives
                        // 00:00 on the same day.
                        var presentDate = DateTime.Now;

                        results = new EmailAccountSettings
                        {
                            dtDownloadFrom = new DateTime(presentDate.Year, presentDate.Month, presentDate.Day)
                        };

                        results.dtDownloadFromString = Convert.ToString(results.dtDownloadFrom.Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
                    }
                }
                catch (EntityCommandExecutionException ex)
                {
                    // Only the SqlException case is unwrapped. The throw that follows rethrows the
                    // original exception with its stack intact.
                    if (ex.InnerException is SqlException)
                    {
                        throw ex.InnerException;
                    }
                    throw;
                }
            }

            return results;
        }

        /// <summary>
        /// Creates the single account settings row if the table is empty, otherwise updates the
        /// first row. Ports, servers, names, flags, encryption and protocol are always overwritten.
        /// The password is written only when a non-empty one is given, and it is cleared whenever
        /// authentication is None. The download-from string is parsed with the culture named by
        /// language, and one that fails to parse stores null. PasswordFormat, Footer and
        /// SettingsLocation are not written here.
        /// </summary>
        public void SaveEmailAccountSettings(EmailAccountSettings emailAccountSettings, string language)
        {
            using (var context = new EFGatewayContextBuilder().Build())
            {
                // find our existing entry to modify, or create a new one if it doesnt exist
                var emailAccountSettingsRecord = context.tblEmailAccountSettings.Select(e => e).FirstOrDefault();

                if (emailAccountSettingsRecord == null)
                {
                    emailAccountSettingsRecord = new tblEmailAccountSetting();
                    context.tblEmailAccountSettings.Add(emailAccountSettingsRecord);
                }


                emailAccountSettingsRecord.bRemoveFromServer = emailAccountSettings.RemoveFromServer;

                // Authentication is nullable, so a null in the model stores null in
                // lAuthentication.
                emailAccountSettingsRecord.lAuthentication = (int?) emailAccountSettings.Authentication;

                emailAccountSettingsRecord.lIncomingPort = emailAccountSettings.IncomingPort;
                emailAccountSettingsRecord.lOutgoingPort = emailAccountSettings.OutgoingPort;
                emailAccountSettingsRecord.sAccountName = emailAccountSettings.AccountName;
                emailAccountSettingsRecord.sAgentName = emailAccountSettings.AgentName;
                emailAccountSettingsRecord.sEmailAddress = emailAccountSettings.EmailAddress;
                emailAccountSettingsRecord.sIncomingServer = emailAccountSettings.IncomingServer;
                emailAccountSettingsRecord.sSMTPServer = emailAccountSettings.SMTPServer;
                // Convert.ToByte takes the enum's numeric value and throws OverflowException for
                // values above 255.
                emailAccountSettingsRecord.yEncryption = Convert.ToByte(emailAccountSettings.Encryption);
                emailAccountSettingsRecord.yIncomingProtocol = Convert.ToByte(emailAccountSettings.IncomingProtocol);
                emailAccountSettingsRecord.bExplicitSSLRequired = emailAccountSettings.ExplicitSSLRequired;

                // Only update the password if we're given one.  Since the HTML form doesn't include the password in the form by
                // default, it'll blank it out if we don't do this check.
                if (emailAccountSettings != null && emailAccountSettings.Password != null && emailAccountSettings.Password.Length > 0)
                {
                    emailAccountSettingsRecord.sPassword = emailAccountSettings.Password;
                }

                // don't save a password if the authentication type is none
                if (emailAccountSettings.Authentication == EmailAuthenticationType.None)
                {
                    emailAccountSettingsRecord.sPassword = null;
                }


                // Day and month order comes from this culture, so the same text can yield
                // different dates under cultures with day-first and month-first formats.
                var gatewayCultureInfo = new CultureInfo(language);

                try
                {
                    emailAccountSettingsRecord.dtDownloadFrom = DateTime.Parse(emailAccountSettings.dtDownloadFromString, gatewayCultureInfo);
                }
                catch (Exception)
                {
                    // A null, empty or malformed date string clears the stored date rather than
                    // keeping the previous one.
                    emailAccountSettingsRecord.dtDownloadFrom = null;
                }

                context.SaveChanges();
            }
        }

        /// <summary>
        /// Tests receiving and sending separately and returns both outcomes. An exception from
        /// either test is caught and its message stored, so one failing does not stop the other.
        /// The send test delivers a real message to emailToSendTestTo.
        /// </summary>
        public EmailAccountTestResults TestEmailAccountSettings(EmailAccountSettings emailAccountSettings, string emailToSendTestTo, string subject, string body)
        {
            var testResults = new EmailAccountTestResults();

            try
            {
                testResults.ReceiveEmailTestResult = TestIncomingConnection(emailAccountSettings);
            }
            catch (Exception ex)
            {
                testResults.ReceiveEmailTestResult = false;
                testResults.ReceiveExceptionMessage = ex.Message;
            }

            try
            {
                testResults.SendEmailTestResult = TestOutgoingConnection(emailAccountSettings, emailToSendTestTo, subject, body);
            }
            catch (Exception ex)
            {
                testResults.SendEmailTestResult = false;
                testResults.SendExceptionMessage = ex.Message;
            }

            return testResults;
        }

        /// <summary>
        /// Connects with IMAP or POP3 according to IncomingProtocol. SSL is used whenever
        /// Encryption is anything other than None, and login happens unless Authentication is None.
        /// Errors from the client library propagate and are turned into false by
        /// TestEmailAccountSettings. Any other protocol value returns false without connecting.
        /// </summary>
        private bool TestIncomingConnection(EmailAccountSettings emailAccountSettings)
        {
            if (emailAccountSettings.IncomingProtocol == EmailIncomingProtocol.IMAP)
            {
                using (var imap = new Imap())
                {
                    imap.Connect(emailAccountSettings.IncomingServer, emailAccountSettings.IncomingPort, (emailAccountSettings.Encryption != EmailEncryptionType.None)); // true or false = SSL
                    
                    // no authentication
                    if (emailAccountSettings.Authentication != EmailAuthenticationType.None)
                    {
                        imap.Login(emailAccountSettings.AccountName, emailAccountSettings.Password);
                    }
                    
                    // For IMAP, the inbox must also be selectable for the test to pass. The POP3
                    // branch has no equivalent step.
                    imap.SelectInbox();

                    return imap.Connected;
                }
            }
            else if (emailAccountSettings.IncomingProtocol == EmailIncomingProtocol.POP)
            {
                using (var popClient = new Pop3())
                {
                    popClient.Connect(emailAccountSettings.IncomingServer, emailAccountSettings.IncomingPort, (emailAccountSettings.Encryption != EmailEncryptionType.None)); // true or false = SSL

                    // no authentication
                    if (emailAccountSettings.Authentication != EmailAuthenticationType.None)
                    {
                        popClient.UseBestLogin(emailAccountSettings.AccountName, emailAccountSettings.Password);
                    }

                    // Reaching this point means connection and login did not throw, so the result
                    // reflects the client's Connected flag at that moment.
                    return popClient.Connected;
                }
            }
            // we're not using a valid incoming email protocol
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Builds a plain-text message from the account's address and agent name to
        /// emailToSendTestTo and sends it over SMTP. ExplicitSSLRequired takes precedence: it
        /// connects without the SSL flag and then upgrades with StartTLS, ignoring Encryption.
        /// Otherwise SSL is used whenever Encryption is not None. Only a Success status returns
        /// true. Any other status is thrown as an Exception carrying the result's string form,
        /// which TestEmailAccountSettings records as the send message.
        /// </summary>
        private bool TestOutgoingConnection(EmailAccountSettings emailAccountSettings, string emailToSendTestTo, string subject, string body)
        {
            var builder = new MailBuilder();

            var from = new MailBox(emailAccountSettings.EmailAddress, emailAccountSettings.AgentName);
            var to = new MailBox(emailToSendTestTo);

            builder.From.Add(from);
            builder.To.Add(to);
            builder.Subject = subject;
            builder.Text = body;

            var emailToSend = builder.Create();

            using (var smtp = new Smtp())
            {
                // StartTLS connection
                if (emailAccountSettings.ExplicitSSLRequired)
                {
                    smtp.Connect(emailAccountSettings.SMTPServer, emailAccountSettings.OutgoingPort);
                    smtp.StartTLS();
                }
                // SSL or no SSL
                else
                {
                    smtp.Connect(emailAccountSettings.SMTPServer, emailAccountSettings.OutgoingPort, emailAccountSettings.Encryption != EmailEncryptionType.None);
                }


                // login if we need to
                // no authentication
                if (emailAccountSettings.Authentication != EmailAuthenticationType.None)
                {
                    // Login comes after the connection, including after StartTLS, so credentials
                    // are sent only once the chosen encryption is in place.
                    smtp.UseBestLogin(emailAccountSettings.AccountName, emailAccountSettings.Password);
                }

                var result = smtp.SendMessage(emailToSend);

                if (result.Status == SendMessageStatus.Success)
                {
                    return true;
                }

                throw new Exception(Convert.ToString(result));
            }
        }

        /// <summary>
        /// Returns the gateway's databases whose bDeleted is null or false, using each database's
        /// Description as the display name.
        /// </summary>
        public List<Database> GetDatabaseList()
        {
            using (var context = new EFGatewayContextBuilder().Build())
            {
                var databases =
                    context.tblDatabases.Where(d => d.bDeleted == null || d.bDeleted == false)
                        .Select(d => new Database
                        {
                            lDatabaseID = d.ID,
                            sDatabaseName = d.DatabaseName,
                            sDatabaseDisplayName = d.Description
                        });

                return databases.ToList();
            }
        }

        /// <summary>
        /// Returns every alert recipient row as the gateway entity itself rather than a model,
        /// loaded before the context is disposed.
        /// </summary>
        public List<tblEmailAlertRecipient> GetAllEmailAlertRecipients()
        {
            using (var context = new EFGatewayContextBuilder().Build())
            {
                var recipients = context.tblEmailAlertRecipients.Select(e => e);

                return recipients.ToList();
            }
        }

        /// <summary>
        /// Returns every response whitelist row as the gateway entity, loaded while the context is
        /// open.
        /// </summary>
        public List<tblEmailProcessorResponseWhitelist> GetResponseWhiteList()
        {
            using (var context = new EFGatewayContextBuilder().Build())
            {
                var whitelist = context.tblEmailProcessorResponseWhitelists.Select(e => e);

                return whitelist.ToList();
            }
        }

        /// <summary>
        /// Returns every always-notify row as the gateway entity, loaded while the context is open.
        /// </summary>
        public List<tblEmailProcessorAlwaysNotify> GetAlwaysNotifyList()
        {
            using (var context = new EFGatewayContextBuilder().Build())
            {
                var alwaysnotify = context.tblEmailProcessorAlwaysNotifies.Select(e => e);

                return alwaysnotify.ToList();
            }
        }

        /// <summary>
        /// Adds an address to the alert recipients with bAllEvents set. If the exact address is
        /// already present, it returns that row's id instead, so duplicates are not created. The
        /// comparison runs in SQL, so case sensitivity follows the collation. The new id is read
        /// after SaveChanges, once EF has filled in the generated key.
        /// </summary>
        public int AddRecipientToEmailAlerts(string emailAddress)
        {
            using (var context = new EFGatewayContextBuilder().Build())
            {
                var found = context.tblEmailAlertRecipients.FirstOrDefault(x => x.sEmailAlertRecipientAddress == emailAddress);

                if (found != null)
                {
                    return found.lEmailAlertRecipientID;
                }

                var newRecipient = new tblEmailAlertRecipient {sEmailAlertRecipientAddress = emailAddress, bAllEvents = true };

                context.tblEmailAlertRecipients.Add(newRecipient);
                context.SaveChanges();

                return newRecipient.lEmailAlertRecipientID;
            }
        }

        /// <summary>
        /// Removes the alert recipient whose row id is given. The parameter is an id, not an
        /// address, and an unknown id does nothing.
        /// </summary>
        public void DeleteRecipientFromEmailAlerts(int emailId)
        {
            using (var context = new EFGatewayContextBuilder().Build())
            {
                var found = context.tblEmailAlertRecipients.Find(emailId);

                if (found != null)
                {
                    context.tblEmailAlertRecipients.Remove(found);
                    context.SaveChanges();
                }
            }
        }

        /// <summary>
        /// Adds an address to the always-notify list, or returns the existing row's id when the
        /// address is already there. It follows the same pattern as AddRecipientToEmailAlerts but
        /// sets no event flag.
        /// </summary>
        public int AddRecipientToAlwaysNotify(string emailAddress)
        {
            using (var context = new EFGatewayContextBuilder().Build())
            {
                var found = context.tblEmailProcessorAlwaysNotifies.FirstOrDefault(x => x.sEmailAddress == emailAddress);

                if (found != null)
                {
                    return found.lEmailProcessorAlwaysNotifyID;
                }

                var newRecipient = new tblEmailProcessorAlwaysNotify { sEmailAddress = emailAddress };

                context.tblEmailProcessorAlwaysNotifies.Add(newRecipient);
                context.SaveChanges();

                return newRecipient.lEmailProcessorAlwaysNotifyID;
            }
        }

        /// <summary>
        /// Removes the always-notify row with this id. An unknown id does nothing.
        /// </summary>
        public void DeleteRecipientFromAlwaysNotify(int emailId)
        {
            using (var context = new EFGatewayContextBuilder().Build())
            {
                var found = context.tblEmailProcessorAlwaysNotifies.Find(emailId);

                if (found != null)
                {
                    context.tblEmailProcessorAlwaysNotifies.Remove(found);
                    context.SaveChanges();
                }
            }
        }

        /// <summary>
        /// Adds an address to the response whitelist, or returns the existing row's id for an
        /// address already present. The id of a new row is available only after SaveChanges.
        /// </summary>
        public int AddRecipientToResponseWhitelist(string emailAddress)
        {
            using (var context = new EFGatewayContextBuilder().Build())
            {
                var found = context.tblEmailProcessorResponseWhitelists.FirstOrDefault(x => x.sEmailAddress == emailAddress);

                if (found != null)
                {
                    return found.lEmailProcessorResponseWhitelistID;
                }

                var newRecipient = new tblEmailProcessorResponseWhitelist { sEmailAddress = emailAddress };

                context.tblEmailProcessorResponseWhitelists.Add(newRecipient);
                context.SaveChanges();

                return newRecipient.lEmailProcessorResponseWhitelistID;
            }
        }

        /// <summary>
        /// Removes the response whitelist row with this id. An unknown id does nothing.
        /// </summary>
        public void DeleteRecipientFromResponseWhitelist(int emailId)
        {
            using (var context = new EFGatewayContextBuilder().Build())
            {
                var found = context.tblEmailProcessorResponseWhitelists.Find(emailId);

                if (found != null)
                {
                    context.tblEmailProcessorResponseWhitelists.Remove(found);
                    context.SaveChanges();
                }
            }
        }

        // Return the timestamp of the last time the email processor ran
        public EmailProcessorLastRanInfo GetLastEmailProcessorRan()
        {
            using (var context = new EFGatewayContextBuilder().Build())
            {
                // Returns null when no activity row exists for the Email Processor application.
                // FirstOrDefault is applied with no ordering, so if several rows match, the row
                // returned is whichever the database yields first.
                var lastRanDate =
                    context.tblDBLogLatestActivities.Where(i => i.tblDBLogApplication.sApplicationName == "Email Processor")
                        .Select(i => new EmailProcessorLastRanInfo { LastRan = i.dtTimestamp, Message = i.tblDBLogMessage.sMessage })
                        .FirstOrDefault();

                return lastRanDate;
            }
        }

        /// <summary>
        /// Lists auto-imports in the given database that are not deleted, not import-wizard
        /// entries, and whose base style is not in the exclusion list. Returns null, not an empty
        /// list, when GatewayDatabase.GetMP5Database finds nothing for the id, so callers must
        /// check for null.
        /// </summary>
        public List<AutoImport> GetAutoImports(int databaseId)
        {
            var listExcludeMTypes = new List<string>
            {
                "MTYPE459",
                "MTYPE464",
                "MTYPE468",
                "MTYPE469"
            };

            var database = GatewayDatabase.GetMP5Database(databaseId);

            List<AutoImport> autoImports = null;
            if (database != null)
            {
                using (var context = new MPEntities(MPDatabase.GetEntityFrameworkConnectionString(databaseId)))
                {
                    // The local exclusion list is translated into a SQL IN test on sBaseStyle. The
                    // single & between two boolean conditions acts as a logical AND in the query.
                    autoImports =
                        context.tblAutoImports.Where(a => a.bDeleted == 0)
                            .Where(a => a.bImportWizard == 0 & !listExcludeMTypes.Select(list => list).Contains(a.sBaseStyle))
                            .Select(a => new AutoImport {AutoImportID = a.lAutoImportID, Name = a.sName, Location = a.sLocation, Comment = a.sComment, Deleted = a.bDeleted})
                            .ToList();
                }
            }

            return autoImports;
        }

        /// <summary>
        /// Builds a new two-entry list on each call, so a caller that changes it affects no one
        /// else.
        /// </summary>
        public List<AuthenicationType> GetAuthenticationTypes()
        {
            var authenicationTypes = new List<AuthenicationType>
            {
                new AuthenicationType(0, "None"),
                new AuthenicationType(1, "Plain Text")
            };

            return authenicationTypes;
        }

        /// <summary>
        /// Builds a new three-entry list on each call. TestIncomingConnection and
        /// TestOutgoingConnection treat every choice other than None as SSL, unless
        /// ExplicitSSLRequired is set for SMTP.
        /// </summary>
        public List<EncryptionType> GetEncryptionTypes()
        {
            var encryptionTypes = new List<EncryptionType>
            {
                new EncryptionType(0, "None"),
                new EncryptionType(1, "SSL"),
                new EncryptionType(2, "TLS")
            };

            return encryptionTypes;
        }

        /// <summary>
        /// Builds a new two-entry list on each call. TestIncomingConnection acts only on the POP
        /// and IMAP enum values and returns false for anything else.
        /// </summary>
        public List<ProtocolType> GetIncomingProtocols()
        {
            var protocolTypes = new List<ProtocolType>
            {
                new ProtocolType(0, "POP"),
                new ProtocolType(1, "IMAP")
            };

            return protocolTypes;
        }
    }
}
