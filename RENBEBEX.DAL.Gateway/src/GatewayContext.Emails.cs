/*
 * Email data access for the shared context, covering the outgoing queue with its recipients and
 * attachments, the incoming importer with its logs, errors and rule matches, email rules, and the
 * alert recipient lists. Almost every member is a thin wrapper over one stored procedure: reads
 * materialize rows into keyless result shapes registered here, commands run through ExecuteSqlRaw,
 * and the id-returning saves get their id either from an InputOutput parameter or from the first
 * row of a result set. BuildEmailsModel, called from OnModelCreating, marks each result shape
 * keyless.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using RENBEBEX.DAL.Gateway.Entities;
using RENBEBEX.DAL.Gateway.Entities.Emails;
using RENBEBEX.DAL.Gateway.Results.Emails;
using RENBEBEX.DAL.Gateway.Results.Objects;
using Microsoft.Data.SqlClient;

namespace RENBEBEX.DAL.Gateway
{
    public partial class GatewayContext 
    {
        #region Emails

        /// <summary>
        /// OutgoingEmails is a result shape, not a table, and is marked keyless in
        /// BuildEmailsModel; tblEmailAccountSettings is the one mapped table here.
        /// </summary>
        public DbSet<OutgoingEmailResult> OutgoingEmails { get; set; }
        public DbSet<tblEmailAccountSetting> tblEmailAccountSettings { get; set; }


        #endregion


        #region Results

        /// <summary>
        /// Shapes read only from procedure output; each is keyless, so rows are not tracked and
        /// cannot be saved back through the context.
        /// </summary>
        public DbSet<EmailRuleResult> EmailRules { get; set; }
        public DbSet<IncomingEmailResult> IncomingEmails { get; set; }
        public DbSet<IncomingEmailAttachmentResult> IncomingEmailAttachments { get; set; }
        public DbSet<EmailImporterLastRanResult> EmailImporterLastRun { get; set; }
        public DbSet<EmailSaveResult> EmailSaveResults { get; set; }
        public DbSet<IncomingEmailLogResult> EmailImporterLogResults { get; set; }
        public DbSet<IncomingEmailRuleMatchResult> IncomingEmailRuleMatchResults { get; set; }
        public DbSet<AlertRecipientLogResult> AlertRecipientLogs { get; set; }
        public DbSet<OutgoingEmailRecipientResult> OutgoingEmailRecipients { get; set; }
        public DbSet<OutgoingEmailAttachmentResult> OutgoingEmailAttachmentResults { get; set; }
        public DbSet<EmailRuleSummaryItem> EmailRuleSummaries { get; set; }
        public DbSet<GatewayAuditHistoryResult> GatewayAuditHistory { get; set; }

        #endregion


        #region Functions

        public IEnumerable<AlertRecipientLogResult> GetAlertRecipientLog(DateTime startDate, DateTime endDate)
        {
            return AlertRecipientLogs
                .FromSqlRaw("dbo.usp_AlertRecipientLog_List @p0, @p1", new object[] { startDate, endDate })
                .ToList();
        }

        /// <summary>
        /// Loads one sent alert email by id into the OutgoingEmailResult shape; null when the
        /// procedure returns no row.
        /// </summary>
        public OutgoingEmailResult GetAlertRecipientEmail(int emailId)
        {
            return OutgoingEmails
                .FromSqlRaw("dbo.usp_AlertRecipientLog_Load @p0", new object[] { emailId })
                .ToList()
                .FirstOrDefault();
        }

        /// <summary>
        /// Recipients and attachments of one outgoing email are both fetched by the email id.
        /// </summary>
        public IEnumerable<OutgoingEmailRecipientResult> ListOutgoingEmailRecipients(int emailId)
        {
            return OutgoingEmailRecipients
                .FromSqlRaw("dbo.usp_OutgoingEmail_ListRecipients @p0", new object[] { emailId })
                .ToList();
        }

        public IEnumerable<OutgoingEmailAttachmentResult> ListOutgoingEmailAttachments(int emailId)
        {
            return OutgoingEmailAttachmentResults
                .FromSqlRaw("dbo.usp_OutgoingEmail_ListAttachments @p0", new object[] { emailId })
                .ToList();
        }

        /// <summary>
        /// Loads one recipient by the recipient's own id; null if nothing comes back.
        /// </summary>
        public OutgoingEmailRecipientResult GetOutgoingEmailRecipient(int id)
        {
            return OutgoingEmailRecipients
                .FromSqlRaw("dbo.usp_OutgoingEmail_LoadRecipient @p0", new object[] { id })
                .ToList()
                .FirstOrDefault();
        }

        /// <summary>
        /// Saves a recipient through an InputOutput id; a null recipientId or lastAttempt reaches
        /// the procedure as SQL NULL, and the id the procedure writes back is returned.
        /// </summary>
        public int SaveOutgoingEmailRecipient(int? recipientId, int emailId, int contactId, byte attempt, byte status, DateTime? lastAttempt, bool ccAllEmails, string message, bool isSMS)
        {
            // Direction must be set before the call so SqlClient copies the procedure's value back
            // into this object.
            var paramlEmailRecipientId = CreateSqlParameter("plEmailRecipientID", recipientId, SqlDbType.Int);
            paramlEmailRecipientId.Direction = ParameterDirection.InputOutput;

            // OUT in the text and InputOutput on the parameter work together; without either,
            // Value would still hold the id that was sent.
            Database.ExecuteSqlRaw(@"dbo.usp_OutgoingEmail_SaveRecipient @plEmailRecipientID OUT, @plEmailID, @plContactID, @pyAttempt, @pyStatus,@pdtLastAttempt, @pbCCAllEmails, @psMessage, @pbSMS",
                paramlEmailRecipientId,
                CreateSqlParameter("plEmailID", emailId, SqlDbType.Int),
                CreateSqlParameter("plContactID", contactId, SqlDbType.Int),
                CreateSqlParameter("pyAttempt", attempt, SqlDbType.TinyInt),
                CreateSqlParameter("pyStatus", status, SqlDbType.TinyInt),
                CreateSqlParameter("pdtLastAttempt", lastAttempt, SqlDbType.DateTime),
                CreateSqlParameter("pbCCAllEmails", ccAllEmails, SqlDbType.Bit),
                CreateSqlParameter("psMessage",  message, SqlDbType.NVarChar),
                CreateSqlParameter("pbSMS",  isSMS, SqlDbType.Bit)
            );

            // Unboxes the value the procedure wrote; the cast assumes it is an integer.
            return (int)paramlEmailRecipientId.Value;
        }

        /// <summary>
        /// Records an error entry for an incoming email's external id and returns the entry id the
        /// procedure assigns.
        /// </summary>
        public int AddIncomingEmailError(string externalId)
        {
            // Starts as null, so CreateSqlParameter sends DBNull; the procedure has to set it for
            // the cast below to succeed.
            var paramlIncomingEmailErrorId = CreateSqlParameter("plIncomingEmailErrorId", null , SqlDbType.Int);
            paramlIncomingEmailErrorId.Direction = ParameterDirection.InputOutput;

            Database.ExecuteSqlRaw(@"dbo.usp_IncomingEmailError_Add @plIncomingEmailErrorId OUT, @externalId",
                paramlIncomingEmailErrorId,
                CreateSqlParameter("externalId", externalId, SqlDbType.NVarChar)
            );

            return (int)paramlIncomingEmailErrorId.Value;
        }

        /// <summary>
        /// Returns the first IdResult row for this external id, or null when the procedure yields
        /// none.
        /// </summary>
        public IdResult IncomingEmailErrorExists(string externalId)
        {
            return Ids
                .FromSqlRaw("dbo.usp_IncomingEmailError_EmailExists @p0", new object[] { externalId })
                .ToList()
                .FirstOrDefault();
        }

        public void AddEmailRuleMatch(int incomingEmailId, int emailRuleId, bool success)
        {
            Database.ExecuteSqlRaw("dbo.usp_EmailRuleMatch_Add @p0, @p1, @p2 ", new object[] { incomingEmailId, emailRuleId, success });
        }

        /// <summary>
        /// Attachments of one incoming email, fully read before returning.
        /// </summary>
        public IEnumerable<IncomingEmailAttachmentResult> GetIncomingEmailAttachments(int incomingEmailId)
        {
            return IncomingEmailAttachments
                .FromSqlRaw("dbo.usp_IncomingEmail_ListAttachments @p0", new object[] { incomingEmailId })
                .ToList();
        }

        /// <summary>
        /// Per-rule totals for the date range, read into the keyless EmailRuleSummaryItem shape.
        /// </summary>
        public IEnumerable<EmailRuleSummaryItem> EmailRuleSummary(DateTime fromDate, DateTime toDate)
        {
            return EmailRuleSummaries
                .FromSqlRaw("dbo.usp_EmailRule_summary @p0, @p1", new object[] { fromDate, toDate })
                .ToList();
        }

        /// <summary>
        /// Saves a rule through an InputOutput id; only UserId is taken from updateParameters and
        /// sent as the update user, and the procedure's id is returned.
        /// </summary>
        public int SaveEmailRule(int emailRuleId, string ruleName, UpdateParameters updateParameters, string senderFilter, string subjectFilter, string messageFilter, string fileTypeFilter, int databaseId, int autoImportId, bool isDeleted, bool isInactive, byte emailRuleSubjectNameMatchTypeId)
        {
            // The caller's emailRuleId goes in and is replaced by the value the procedure writes.
            var paramEmailRuleId = CreateSqlParameter("plEmailRuleId", emailRuleId, SqlDbType.Int);
            paramEmailRuleId.Direction = ParameterDirection.InputOutput;

            // The placeholders bind by name to the parameters created below, so each ParameterName
            // must match its @ name.
            Database.ExecuteSqlRaw(@"dbo.usp_EmailRule_Save @plEmailRuleId OUT, @psRuleName, @plUpdateUserId, @psSenderFilter, @psSubjectFilter, @psMessageFilter, @psFileTypeFilter, @plDatabaseId, @plAutoImportId, @pbDeleted, @pbInactive, @plEmailRuleSubjectNameMatchTypeId",
                paramEmailRuleId,
                CreateSqlParameter("psRuleName", ruleName, SqlDbType.NVarChar),
                CreateSqlParameter("plUpdateUserId", updateParameters.UserId, SqlDbType.UniqueIdentifier),
                CreateSqlParameter("psSenderFilter", senderFilter, SqlDbType.NVarChar),
                CreateSqlParameter("psSubjectFilter", subjectFilter, SqlDbType.NVarChar),
                CreateSqlParameter("psMessageFilter", messageFilter, SqlDbType.NVarChar),
                CreateSqlParameter("psFileTypeFilter", fileTypeFilter, SqlDbType.NVarChar),
                CreateSqlParameter("plDatabaseId", databaseId, SqlDbType.NVarChar),
                CreateSqlParameter("plAutoImportId", autoImportId, SqlDbType.NVarChar),
                CreateSqlParameter("pbDeleted", isDeleted, SqlDbType.NVarChar),
                CreateSqlParameter("pbInactive", isInactive, SqlDbType.NVarChar),
                CreateSqlParameter("plEmailRuleSubjectNameMatchTypeId", emailRuleSubjectNameMatchTypeId, SqlDbType.NVarChar)
            );

            return (int)paramEmailRuleId.Value;
        }

        /// <summary>
        /// Reads the importer's last run time; null when the procedure returns no row.
        /// </summary>
        public EmailImporterLastRanResult GetEmailProcessorLastRanDateTime()
        {
            return EmailImporterLastRun
                .FromSqlRaw("dbo.usp_EmailImporter_LastRanDateTime", Array.Empty<Object>())
                .ToList()
                .FirstOrDefault();
        }

        /// <summary>
        /// Sends seven values positionally, the nullable ones included, and returns the EmailId of
        /// the first row.
        /// </summary>
        public int SaveOutgoingEmail(int emailId, string subject, string body, int? objectTypeID, int? objectID, bool isHTMLEmail, int? emailAlertID)
        {
            var items = EmailSaveResults
                .FromSqlRaw("dbo.usp_OutgoingEmail_Save @p0, @p1, @p2, @p3, @p4, @p5, @p6", new object[] { emailId, subject, body, objectTypeID, objectID, isHTMLEmail, emailAlertID })
                .ToList();

            var item = items.FirstOrDefault();
            // Falls back to 0 instead of throwing when the procedure yields no row.
            if (item != null)
                return item.EmailId;

            return 0;
        }
        #endregion


        #region Sprocs
        #endregion


        #region Commands

        /// <summary>
        /// Log rows between the two dates, narrowed by search; all three values bind positionally.
        /// </summary>
        public IEnumerable<IncomingEmailLogResult> GetEmailImporterLogByDateRange(DateTime fromDate, DateTime toDate, string search)
        {
            return EmailImporterLogResults
                .FromSqlRaw("dbo.usp_EmailImporterLog_ListByDateRange @p0, @p1, @p2", new object[] { fromDate, toDate, search })
                .ToList();
        }

        /// <summary>
        /// All log rows recorded against one incoming email.
        /// </summary>
        public IEnumerable<IncomingEmailLogResult> GetEmailImporterLogsByEmail(int incomingEmailId)
        {
            return EmailImporterLogResults
                .FromSqlRaw("dbo.usp_EmailImporterLog_ListByEmail @p0", new object[] { incomingEmailId })
                .ToList();
        }

        /// <summary>
        /// Log rows for run errors; the call takes no parameters.
        /// </summary>
        public IEnumerable<IncomingEmailLogResult> GetEmailImporterLogRunErrors()
        {
            return EmailImporterLogResults
                .FromSqlRaw("dbo.usp_EmailImporterLog_ListRunErrors", Array.Empty<object>())
                .ToList();
        }

        public int AddIncomingEmailLog(int emailProcessorActionID, int? incomingEmailID, int? emailRuleID, int? incomingEmailAttachmentID, int? errorNumber, string errorDescription)
        {
            return Ids.FromSqlRaw("dbo.usp_IncomingEmailLog_Add @p0, @p1, @p2, @p3, @p4, @p5", 
                emailProcessorActionID, 
                incomingEmailID,
                emailRuleID, 
                incomingEmailAttachmentID,
                errorNumber,
                errorDescription)
                .ToList()
                .Select(x => x.Id)
                .FirstOrDefault();
        }

        /// <summary>
        /// Incoming emails for the date range, read as rule-match rows.
        /// </summary>
        public IEnumerable<IncomingEmailRuleMatchResult> GetIncomingEmails(DateTime fromDate, DateTime toDate)
        {
            return IncomingEmailRuleMatchResults
                .FromSqlRaw("dbo.usp_IncomingEmail_ListByDateRange @p0, @p1", new object[] { fromDate, toDate })
                .ToList();
        }

        /// <summary>
        /// Looks up an email by external id together with the nullable received date, keeping the
        /// first row or returning null.
        /// </summary>
        public IncomingEmailResult GetIncomingEmailByExternalId(string externalId, DateTime? receivedDate)
        {
            return IncomingEmails
                .FromSqlRaw("dbo.usp_IncomingEmail_LoadByExternalId @p0, @p1", new object[] { externalId, receivedDate })
                .ToList()
                .FirstOrDefault();
        }

        /// <summary>
        /// Loads one incoming email by id, or null.
        /// </summary>
        public IncomingEmailResult GetIncomingEmail(int incomingEmailId)
        {
            return IncomingEmails
                .FromSqlRaw("dbo.usp_IncomingEmail_Load @p0", new object[] { incomingEmailId })
                .ToList()
                .FirstOrDefault();
        }

        /// <summary>
        /// Fetches the next email awaiting processing; null when the procedure returns no row.
        /// </summary>
        public IncomingEmailResult GetNextUnprocessedIncomingEmail()
        {
            return IncomingEmails
                .FromSqlRaw("dbo.usp_IncomingEmail_NextUnprocessed", Array.Empty<object>())
                .ToList()
                .FirstOrDefault();
        }

        /// <summary>
        /// Stores the attachment bytes with its file name, MIME type and a flag for whether it came
        /// from the HTML body, then returns the first Id row or 0.
        /// </summary>
        public int AddIncomingEmailAttachment(int incomingEmailId, byte[] fileContent, string fileName, string mimeType, bool fromHtmlBody)
        {
            return Ids
                .FromSqlRaw("dbo.usp_IncomingEmail_AddAttachment @p0, @p1, @p2, @p3, @p4", new object[] { incomingEmailId, fileContent, fileName, mimeType, fromHtmlBody })
                .ToList()
                .Select(x => x.Id)
                .FirstOrDefault();
        }

        public int SaveIncomingEmail(int incomingEmailId, string externalId, string sender, string subject, string body, DateTime? date, bool isHtml, bool isBounceBack, bool hasBeenProcessed)
        {
            return Ids.FromSqlRaw("dbo.usp_IncomingEmail_Save @p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8",
                 incomingEmailId,
                 externalId,
                 sender,
                 subject,
                 body,
                 date,
                 isHtml,
                 isBounceBack,
                 hasBeenProcessed)
                .ToList()
                .Select(x => x.Id)
                .FirstOrDefault();
        }
        #endregion


        #region Result Sets

        /// <summary>
        /// Each of the three alert recipient lists is read as key/value pairs here and changed by a
        /// matching Add/Delete pair further down.
        /// </summary>
        public IEnumerable<KeyValueResult> GetAlertRecipientOnlySenderList()
        {
            return KeyValues
                .FromSqlRaw("dbo.usp_AlertRecipientOnlySender_List", Array.Empty<object>())
                .ToList();
        }

        public IEnumerable<KeyValueResult> GetAlertRecipientAlwaysNotifyList()
        {
            return KeyValues
                .FromSqlRaw("dbo.usp_AlertRecipientAlwaysNotify_List", Array.Empty<object>())
                .ToList();
        }

        public IEnumerable<KeyValueResult> GetAlertRecipientNotifyOnIssueList()
        {
            return KeyValues
                .FromSqlRaw("dbo.usp_AlertRecipientNotifyOnIssue_List", Array.Empty<object>())
                .ToList();
        }

        /// <summary>
        /// Active and deleted rules come from separate procedures but share the EmailRuleResult
        /// shape.
        /// </summary>
        public IEnumerable<EmailRuleResult> GetEmailRules()
        {
            return EmailRules
                .FromSqlRaw("dbo.usp_EmailRule_List", Array.Empty<object>())
                .ToList();
        }

        public IEnumerable<EmailRuleResult> GetDeletedEmailRules()
        {
            return EmailRules
                .FromSqlRaw("dbo.usp_EmailRule_ListDeleted", Array.Empty<object>())
                .ToList();
        }

        public EmailRuleResult GetEmailRule(int ruleId)
        {
            return EmailRules
                .FromSqlRaw("dbo.usp_EmailRule_Load @p0", ruleId)
                .ToList()
                .FirstOrDefault();
        }

        /// <summary>
        /// Single rule by name, or null when none matches.
        /// </summary>
        public EmailRuleResult GetEmailRuleByName(string name)
        {
            return EmailRules
                .FromSqlRaw("dbo.usp_EmailRule_LoadByName @p0", name)
                .ToList()
                .FirstOrDefault();
        }

        /// <summary>
        /// Audit rows for one rule, read into the keyless GatewayAuditHistoryResult.
        /// </summary>
        public IEnumerable<GatewayAuditHistoryResult> GetAuditHistoryEmailRule(int ruleId)
        {
            return GatewayAuditHistory
                .FromSqlRaw("dbo.usp_EmailRule_ListHistoryAudit @p0", ruleId)
                .ToList();
        }

        /// <summary>
        /// Delete and Restore each take only the rule id.
        /// </summary>
        public void DeleteEmailRule(int ruleId)
        {
            Database.ExecuteSqlRaw("dbo.usp_EmailRule_Delete @p0", ruleId);
        }

        public void RestoreEmailRule(int ruleId)
        {
            Database.ExecuteSqlRaw("dbo.usp_EmailRule_Restore @p0", ruleId);
        }

        public void AddAlertRecipientAlwaysNotify(string emailAddress)
        {
            Database.ExecuteSqlRaw("dbo.usp_AlertRecipientAlwaysNotify_Add @p0", emailAddress);
        }

        public void DeleteAlertRecipientAlwaysNotify(string emailAddress)
        {
            Database.ExecuteSqlRaw("dbo.usp_AlertRecipientAlwaysNotify_Delete @p0", emailAddress);
        }

        public void AddAlertRecipientOnlySender(string emailAddress)
        {
            Database.ExecuteSqlRaw("dbo.usp_AlertRecipientOnlySender_Add @p0", emailAddress);
        }

        public void DeleteAlertRecipientOnlySender(string emailAddress)
        {
            Database.ExecuteSqlRaw("dbo.usp_AlertRecipientOnlySender_Delete @p0", emailAddress);
        }

        public void AddAlertRecipientNotifyOnIssue(string emailAddress)
        {
            Database.ExecuteSqlRaw("dbo.usp_AlertRecipientNotifyOnIssue_Add @p0", emailAddress);
        }

        public void DeleteAlertRecipientNotifyOnIssue(string emailAddress)
        {
            Database.ExecuteSqlRaw("dbo.usp_AlertRecipientNotifyOnIssue_Delete @p0", emailAddress);
        }

        #endregion



        /// <summary>
        /// Called from OnModelCreating; marking these keyless lets FromSqlRaw fill them without a
        /// primary key, and none of them is tracked for changes.
        /// </summary>
        private void BuildEmailsModel(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<EmailRuleSummaryItem>().HasNoKey();
            modelBuilder.Entity<EmailRuleResult>().HasNoKey();
            modelBuilder.Entity<EmailSaveResult>().HasNoKey();
            modelBuilder.Entity<IncomingEmailLogResult>().HasNoKey();
            modelBuilder.Entity<IncomingEmailResult>().HasNoKey();
            modelBuilder.Entity<IncomingEmailRuleMatchResult>().HasNoKey();
            modelBuilder.Entity<IncomingEmailAttachmentResult>().HasNoKey();
            modelBuilder.Entity<AlertRecipientLogResult>().HasNoKey();
            modelBuilder.Entity<OutgoingEmailResult>().HasNoKey();
            modelBuilder.Entity<OutgoingEmailRecipientResult>().HasNoKey();
            modelBuilder.Entity<OutgoingEmailAttachmentResult>().HasNoKey();
            modelBuilder.Entity<EmailImporterLastRanResult>().HasNoKey();
            modelBuilder.Entity<GatewayAuditHistoryResult>().HasNoKey();
        }
    }
}
