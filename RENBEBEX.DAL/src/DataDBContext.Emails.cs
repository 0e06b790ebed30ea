/*
 * Maps the email, email-alert, attachment and custom-export parts of the database context onto
 * stored procedures. Read methods run a procedure through FromSqlRaw on a DbSet of a result type
 * and load the rows at once with ToList or AsEnumerable, because EF cannot build a larger query
 * around a procedure call. Write methods run a procedure through Database.ExecuteSqlRaw. The save
 * methods send their id as an InputOutput parameter and return the value the procedure writes
 * back. The two private Build methods register the keyless result shapes and the table settings
 * that these queries and EF's change tracking depend on.
 */
using RENBEBEX.DAL.Entities.Contacts;
using RENBEBEX.DAL.Entities.Documents;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using System.Collections.Generic;
using RENBEBEX.DAL.Entities.Emails;
using RENBEBEX.DAL.Entities.MonitoringSchedules;
using RENBEBEX.DAL.Entities.Samples;
using RENBEBEX.DAL.Entities.Sites;
using RENBEBEX.DAL.Results.Datums;
using RENBEBEX.DAL.Results.Documents;
using RENBEBEX.DAL.Entities.Users;
using System.Data;
using RENBEBEX.DAL.Results.Emails;
using RENBEBEX.DAL.Enums;
using RENBEBEX.DAL.Results.MonitoringSchedules;
using RENBEBEX.DAL.Results.Objects;
using RENBEBEX.DAL.Results.Exporting;
using Microsoft.Data.SqlClient;
using System.Linq;
using Microsoft.EntityFrameworkCore.Metadata.Conventions;
using DateTime = System.DateTime;


namespace RENBEBEX.DAL
{
    public partial class DataDBContext: DbContext
    {
        /// <summary>
        /// This type is marked keyless in BuildDocumentsModel. The set can therefore only be read,
        /// and its rows are neither tracked nor saved.
        /// </summary>
        public DbSet<CheckForExistingEmbeddedFileResult> CheckForExistingEmbeddedFileResult { get; set; }

        public DbSet<MonitoringSchedule> MonitoringSchedules { get; set; }

        public DbSet<ListAssociationsResult> ListAssociations { get; set; }

        public DbSet<AuditHistoryResult> AuditHistory { get; set; }
        /// <summary>
        /// The three values become parameters p0 to p2. The EXEC text binds them by position, so
        /// their order must follow the procedure's parameter list, not the C# names. The
        /// affected-row count that ExecuteSqlRaw returns is discarded.
        /// </summary>
        public void usp_Links_AddLinkForObject(int linkId, long objectID, int objectTypeId)
        {
            Database.ExecuteSqlRaw(
                "dbo.usp_Links_AddLinkForObject @p0, @p1, @p2",
                linkId, objectID, objectTypeId);
        }
        /// <summary>
        /// Takes the model builder it is given and registers the document result shapes as keyless.
        /// It also configures the embedded-file side of the email-attachment relationship.
        /// </summary>
        private void BuildDocumentsModel(ModelBuilder modelBuilder)
        {
            
            // With HasNoKey these types can receive procedure rows that have no primary key. EF
            // does not track such rows, so they can never be written back through SaveChanges.
            modelBuilder.Entity<DocumentLoadResult>().HasNoKey();
            modelBuilder.Entity<usp_Document_ListForObjectExtended_Result>().HasNoKey();
            modelBuilder.Entity<usp_Document_ListHyperlinks_Result>().HasNoKey();
            modelBuilder.Entity<DocumentListResult>().HasNoKey();
            modelBuilder.Entity<usp_EmbeddedFile_Load_Result>().HasNoKey();
            modelBuilder.Entity<CheckForExistingEmbeddedFileResult>().HasNoKey();

            // One embedded file can be attached to many emails through tblEmail_Attachment, and
            // every attachment row needs lEmbeddedFileID. NoAction means EF will not cascade a
            // file delete to its attachment rows, so those rows have to be removed first.
            modelBuilder.Entity<tblEmbeddedFile>()
               .HasMany(e => e.tblEmail_Attachment)
               .WithOne(e => e.tblEmbeddedFile)
               .HasForeignKey(e => e.lEmbeddedFileID)
               .IsRequired()
               .OnDelete(DeleteBehavior.NoAction);

            // Declaring a trigger stops EF Core from using an OUTPUT clause when it saves this
            // table. SQL Server rejects a plain OUTPUT clause on a table that has triggers. Only
            // the presence of the trigger matters to EF here.
            modelBuilder.Entity<tblEmbeddedFile>().ToTable(tb => tb.HasTrigger("trigger"));
            



            modelBuilder.Entity<GetObjectTypesWithImagesResult>().HasNoKey();
        }
        /// <summary>
        /// Most of these sets are keyless result shapes registered in BuildEmailsModel. Each one is
        /// the target of a procedure-backed read method further down.
        /// </summary>
        public DbSet<EmailAlertResult> EmailAlert { get; set; }
        public DbSet<EmailAlert> EmailAlerts { get; set; }
        public DbSet<EmailAlertListResult> EmailAlertListResults { get; set; }
        public DbSet<EmailAlertImporterEventResult> EmailAlertImporterEvents { get; set; }
        public DbSet<EmailAlertImporterResult> EmailAlertImporters { get; set; }
        public DbSet<EmailAlertContactResult> EmailAlertContacts { get; set; }
        public DbSet<EmailAccountSettingsResult> EmailAccountSettings { get; set; }

        public DbSet<usp_Email_ListAttachment_Result> EmailAttachment { get; set; }
        public DbSet<usp_Email_FilteredEmailList_Result> EmailFilteredEmail { get; set; }
        public DbSet<usp_Email_ListRecipients_Result> EmailRecipients { get; set; }
        public DbSet<tblEmailRecipient> tblEmailRecipient { get; set; }
        /// <summary>
        /// Filled through usp_Email_Load rather than LINQ. FromSqlRaw needs the procedure to return
        /// a column for every property mapped on tblEmail.
        /// </summary>
        public DbSet<tblEmail> Email { get; set; }
        public DbSet<EmailPlaceholder> TlkpEmailPlaceholder { get; set; }
        public DbSet<EmailToken> EmailTokens { get; set; }

        /// <summary>
        /// Despite the Result suffix, BuildEmailsModel maps this type to a table with a trigger
        /// instead of making it keyless. By convention that table takes this property's name.
        /// </summary>
        public DbSet<DefaultEmailTemplateResult> TblDefaults { get; set; }
        
        
        /// <summary>
        /// ToList runs the procedure immediately, so the returned list does not depend on the
        /// context staying open.
        /// </summary>
        public IEnumerable<AuditHistoryResult> GetAuditHistoryEmailAlert(int emailAlertId)
        {
            return AuditHistory.FromSqlRaw("dbo.usp_audit_history_emailalerts @p0", emailAlertId).ToList();
        }
        
        /// <summary>
        /// AsEnumerable moves First to the client, because EF cannot add a TOP clause to a
        /// procedure call. First throws InvalidOperationException when the procedure returns no row
        /// for the id.
        /// </summary>
        public EmailAlertResult GetEmailAlert(int emailAlertId)
        {
            return EmailAlert.FromSqlRaw(
                    "dbo.usp_EmailAlert_Load @p0",
                    emailAlertId)
                .AsEnumerable()
                .First();
        }

        /// <summary>
        /// Takes no filter and returns every row the list procedure yields, or an empty list.
        /// </summary>
        public IEnumerable<EmailAlertListResult> GetEmailAlerts()
        {
            return EmailAlertListResults.FromSqlRaw(
                "dbo.usp_EmailAlert_List").ToList();
        }

        /// <summary>
        /// Unlike its neighbours, this call omits the dbo. prefix. SQL Server therefore looks the
        /// procedure up in the caller's default schema first.
        /// </summary>
        public IEnumerable<ListAssociationsResult> GetEmailAlertAssociations(int emailAlertId)
        {
            return ListAssociations.FromSqlRaw(
                "usp_EmailAlert_ListAssociations @p0", emailAlertId).ToList();
        }
        /// <summary>
        /// Both ids go to the procedure as p0 and p1 in that order. How the procedure applies the
        /// event filter is decided in the database.
        /// </summary>
        public IEnumerable<EmailAlertImporterEventResult> GetEmailAlertImporterEvents(int emailAlertId, int importerEventId)
        {
            return EmailAlertImporterEvents.FromSqlRaw(
                "dbo.usp_EmailAlert_ListImportEvents @p0, @p1", emailAlertId, importerEventId).ToList();
        }

        public IEnumerable<EmailAlertImporterResult> GetEmailAlertImporters(int emailAlertId)
        {
            return EmailAlertImporters.FromSqlRaw(
                "dbo.usp_EmailAlert_ListAutoImport @p0", emailAlertId).ToList();
        }
        public IEnumerable<EmailAlertContactResult> GetEmailAlertContacts(int emailAlertId)
        {
            return EmailAlertContacts.FromSqlRaw(
                "dbo.usp_EmailAlert_ListEmailAddress @p0", emailAlertId).ToList();
        }
        /// <summary>
        /// FirstOrDefault returns null when no settings row exists, unlike GetEmailAlert, which
        /// throws. Callers have to handle a missing record.
        /// </summary>
        public EmailAccountSettingsResult GetEmailAccountSettings()
        {
            return EmailAccountSettings.FromSqlRaw(
                "dbo.usp_EmailAccountSettings_LoadEmailAlerts").AsEnumerable().FirstOrDefault();
        }

        public IEnumerable<tblEmail> usp_Email_Load(int emailId)
        {
            var emailIdParameter = CreateSqlParameter("plEmailID", emailId, SqlDbType.Int);

            return this.Email
                .FromSqlRaw(
                    "dbo.usp_Email_Load @plEmailID",
                    emailIdParameter)
                .ToList();
        }
        /// <summary>
        /// Uses the same named-parameter pattern as usp_Email_Load. An email with no attachments
        /// gives an empty list.
        /// </summary>
        public IEnumerable<usp_Email_ListAttachment_Result> usp_Email_ListAttachment(int emailId)
        {
            var emailIdParameter = CreateSqlParameter("plEmailID", emailId, SqlDbType.Int);

            return this.EmailAttachment
                .FromSqlRaw(
                    "dbo.usp_Email_ListAttachment @plEmailID",
                    emailIdParameter)
                .ToList();
        }
        /// <summary>
        /// The command text passes the six parameters in the procedure's positional order. Status
        /// is sent as TinyInt, so it ranges from 0 to 255. Both dates are sent as SQL datetime,
        /// which cannot hold values before 1753, so DateTime.MinValue would fail when the command
        /// runs.
        /// </summary>
        public IEnumerable<usp_Email_FilteredEmailList_Result> usp_Email_FilteredEmailList(int contactId, byte status, int objectTypeId, int objectId, DateTime startDate, DateTime endDate)
        {
            var contactParameter = CreateSqlParameter("plContactID", contactId, SqlDbType.Int);
            var statusParameter = CreateSqlParameter("pyStatus", status, SqlDbType.TinyInt);
            var objectTypeIdParameter = CreateSqlParameter("plObjectTypeID", objectTypeId, SqlDbType.Int);
            var objectIdParameter = CreateSqlParameter("plObjectID", objectId, SqlDbType.Int);
            var startDateParameter = CreateSqlParameter("pdtStart", startDate, SqlDbType.DateTime);
            var endDateParameter = CreateSqlParameter("pdtEnd", endDate, SqlDbType.DateTime);


            return this.EmailFilteredEmail
                .FromSqlRaw(
                    "dbo.usp_Email_FilteredEmailList @plContactID, @pyStatus, @plObjectTypeID, @plObjectID, @pdtStart, @pdtEnd", 
                    contactParameter,
                    statusParameter,
                    objectTypeIdParameter,
                    objectIdParameter,
                    startDateParameter,
                    endDateParameter)
                .ToList();
        }
        /// <summary>
        /// Returns every recipient row for one email, or an empty list.
        /// </summary>
        public IEnumerable<usp_Email_ListRecipients_Result> usp_Email_ListRecipients(int emailId)
        {
            var emailIdParameter = CreateSqlParameter("plEmailID", emailId, SqlDbType.Int);

            return this.EmailRecipients
                .FromSqlRaw(
                    "dbo.usp_Email_ListRecipients @plEmailID",
                    emailIdParameter)
                .ToList();
        }
        /// <summary>
        /// ToList runs the procedure, and FirstOrDefault then returns the first row, or null when
        /// the id matches nothing.
        /// </summary>
        public tblEmailRecipient usp_EmailRecipient_Load(int id)
        {
            var idParameter = CreateSqlParameter("plEmailRecipientID", id, SqlDbType.Int);

            return this.tblEmailRecipient
                .FromSqlRaw(
                    "dbo.usp_EmailRecipient_Load @plEmailRecipientID",
                    idParameter)
                .ToList()
                .FirstOrDefault();
        }

        #region EmailAlert

        /// <summary>
        /// Every value is wrapped in a typed SqlParameter, including the nullable flags and the
        /// selection id. The procedure takes them in the order written in the command text.
        /// </summary>
        public int SaveEmailAlert(int emailAlertId, string name, UpdateUserId updateUserId, string comment, bool? emailAddressInFiles, bool? siteSpecificEmails, bool? secondarySiteSpecificEmails, bool? tertiarySiteSpecificEmails, int? selectionId, string reportName, string reportExportFormat, string preReportActions, string exportLocation, bool allAutoImports)
        {
            var emailAlertIdParameter = CreateSqlParameter("plEmailAlertID", emailAlertId, SqlDbType.Int);
            // The alert id needs both InputOutput here and OUT in the command text. Without OUT,
            // the procedure's assigned id would not come back, and the parameter would still hold
            // the value sent in.
            emailAlertIdParameter.Direction = ParameterDirection.InputOutput;

            var nameParameter = CreateSqlParameter("psAlertName", name, SqlDbType.NVarChar);
            // UpdateUserId is cast to int because the procedure parameter is declared as Int.
            var updateUserIdParameter = CreateSqlParameter("plUpdateUserID", (int)updateUserId, SqlDbType.Int);
            var commentParameter = CreateSqlParameter("psComment", comment, SqlDbType.NVarChar);
            var emailAddressInFilesParameter = CreateSqlParameter("pbEmailAddressInFiles", emailAddressInFiles, SqlDbType.Bit);
            var siteSpecificEmailsParameter = CreateSqlParameter("pbSiteSpecificEmails", siteSpecificEmails, SqlDbType.Bit);
            var secondarySiteSpecificEmailsParameter = CreateSqlParameter("pbSecondarySiteSpecificEmails", secondarySiteSpecificEmails, SqlDbType.Bit);
            var tertiarySiteSpecificEmailsParameter = CreateSqlParameter("pbTertiarySiteSpecificEmails", tertiarySiteSpecificEmails, SqlDbType.Bit);

            var selectionIdParameter = CreateSqlParameter("plSelectionID", selectionId, SqlDbType.Int);
            var reportNameParameter = CreateSqlParameter("psReport", reportName, SqlDbType.NVarChar);
            var reportExportFormatParameter = CreateSqlParameter("psReportExportFormat", reportExportFormat, SqlDbType.NVarChar);
            var preReportActionsParameter = CreateSqlParameter("psPreReportActions", preReportActions, SqlDbType.NVarChar);
            var exportLocationParameter = CreateSqlParameter("psExportLocation", exportLocation, SqlDbType.NVarChar);
            var allAutoImportsParameter = CreateSqlParameter("pbAllAutoImports", allAutoImports, SqlDbType.Bit);

            Database.ExecuteSqlRaw(
                "dbo.usp_EmailAlert_Save @plEmailAlertID OUT, " +
                "@psAlertName, @plUpdateUserID, @psComment," +
                "@pbEmailAddressInFiles, @pbSiteSpecificEmails, @pbSecondarySiteSpecificEmails, @pbTertiarySiteSpecificEmails, @plSelectionID, " +
                "@psReport, @psReportExportFormat, @psPreReportActions, @psExportLocation, @pbAllAutoImports",
                
                emailAlertIdParameter,

                nameParameter,
                updateUserIdParameter,
                commentParameter,
                emailAddressInFilesParameter,
                siteSpecificEmailsParameter,
                secondarySiteSpecificEmailsParameter,
                tertiarySiteSpecificEmailsParameter,
                selectionIdParameter,
                reportNameParameter,
                reportExportFormatParameter,
                preReportActionsParameter,
                exportLocationParameter,
                allAutoImportsParameter);

            // SqlClient copies the output value into the parameter when ExecuteSqlRaw returns. For
            // example, if the procedure sets @plEmailAlertID to 42, this returns 42 whatever id
            // was passed in.
            return (int)emailAlertIdParameter.Value;
        }
        /// <summary>
        /// Sends the alert id, the user id cast to int, and the status byte to
        /// usp_EmailAlert_Delete as p0 to p2.
        /// </summary>
        public void UpdateEmailAlertStatus(int emailAlertId, UpdateUserId updatedUserId, byte status)
        {
            Database.ExecuteSqlRaw(
                "dbo.usp_EmailAlert_Delete @p0, @p1, @p2",
                emailAlertId, (int)updatedUserId, status);
        }
        #endregion

        #region EmailAlertImportEvent

        /// <summary>
        /// Clears every importer-event link of an alert in one call. AddEmailAlertImporterEvent
        /// then adds links back one at a time.
        /// </summary>
        public void RemoveAllEmailAlertImporterEvents(int emailAlertId)
        {
            Database.ExecuteSqlRaw(
                "dbo.usp_EmailAlert_RemoveAllImportEvents @p0", emailAlertId);
        }
        /// <summary>
        /// Each call adds a single link between the alert and one importer event.
        /// </summary>
        public void AddEmailAlertImporterEvent(int emailAlertId, int importerEventId)
        {
            Database.ExecuteSqlRaw(
                "dbo.usp_EmailAlert_AddImportEvent @p0, @p1", emailAlertId, importerEventId);
        }
        #endregion

        #region EmailAlertImporter
        /// <summary>
        /// Importers are removed one pair at a time, unlike importer events, which can be cleared
        /// all at once.
        /// </summary>
        public void RemoveEmailAlertImporter(int emailAlertId, int importerId)
        {
            Database.ExecuteSqlRaw(
                "dbo.usp_EmailAlert_RemoveAutoImport @p0, @p1", emailAlertId, importerId);
        }
        
        /// <summary>
        /// Links one auto-import importer to the alert per call.
        /// </summary>
        public void AddEmailAlertImporter(int emailAlertId, int importerId)
        {
            Database.ExecuteSqlRaw(
                "dbo.usp_EmailAlert_AddAutoImport @p0, @p1", emailAlertId, importerId);
        }
        #endregion

        #region EmailAlertContact
        /// <summary>
        /// Removes the link between the alert and one contact.
        /// </summary>
        public void RemoveEmailAlertContact(int emailAlertId, int contactId)
        {
            Database.ExecuteSqlRaw(
                "dbo.usp_EmailAlert_RemoveEmailAddress @p0, @p1", emailAlertId, contactId);
        }
        /// <summary>
        /// sendSMS travels with the contact link as the third positional parameter.
        /// </summary>
        public void AddEmailAlertContact(int emailAlertId, int contactId, bool sendSMS)
        {
            Database.ExecuteSqlRaw(
                "dbo.usp_EmailAlert_AddEmailAddress @p0, @p1, @p2", emailAlertId, contactId, sendSMS);
        }
        #endregion
        /// <summary>
        /// Seventeen values map to p0 through p16 in exactly this argument order. Adding, removing
        /// or reordering an argument shifts every later value into the wrong procedure parameter.
        /// </summary>
        public void SaveEmailAccountSettings(string accountName, string agentName, string password, string smtpServer, string footer, string emailAddress, 
            int authentication, 
            string incomingServer, int incomingProtocolType, int incomingPort, int outgoingPort, bool removeFromServer, 
            int encryptionType,
            System.Guid? outgoingClientId, System.Guid? outgoingInstanceId, System.Guid? outgoingUserId, string outgoingCertificateThumbprint)
        {
            Database.ExecuteSqlRaw(
                "dbo.usp_EmailAccountSettings_SaveEmailAlert @p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, @p15, @p16",
                accountName, agentName, password, smtpServer, footer, emailAddress, 
                authentication, 
                incomingServer, incomingProtocolType, incomingPort, outgoingPort, removeFromServer, 
                encryptionType,
                outgoingClientId, outgoingInstanceId, outgoingUserId, outgoingCertificateThumbprint);
        }
        /// <summary>
        /// Takes no arguments; which settings rows it removes is decided by the procedure.
        /// </summary>
        public void DeleteEmailAccountSettings()
        {
            Database.ExecuteSqlRaw(
                "dbo.usp_EmailAccountSettings_DeleteEmailAlert");
        }


        /// <summary>
        /// Saves one recipient and returns the id that the procedure writes back.
        /// </summary>
        public int usp_EmailRecipient_Save(int? recipientId, int emailId, int contactId, byte attempt, byte status,
            DateTime? lastAttempt, bool ccAllEmails, string message, bool isSMS)
        {
            // A null recipientId is sent as 0 through GetValueOrDefault. For example, null becomes
            // 0, while 17 stays 17.
            var recipientIdParameter = CreateSqlParameter("plEmailRecipientID", recipientId.GetValueOrDefault(), SqlDbType.Int);
            recipientIdParameter.Direction = ParameterDirection.InputOutput;

            var emailIdParameter = CreateSqlParameter("plEmailID", emailId, SqlDbType.Int);
            var contactIdParameter = CreateSqlParameter("plContactID", contactId, SqlDbType.Int);
            var attemptParameter = CreateSqlParameter("pyAttempt", attempt, SqlDbType.TinyInt);
            var statusParameter = CreateSqlParameter("pyStatus", status, SqlDbType.TinyInt);
            // lastAttempt is nullable, and like the other values it is wrapped by
            // CreateSqlParameter with the DateTime SQL type.
            var lastAttemptParameter = CreateSqlParameter("pdtLastAttempt", lastAttempt, SqlDbType.DateTime);
            var ccAllEmailsParameter = CreateSqlParameter("pbCCAllEmails", ccAllEmails, SqlDbType.Bit);
            var messageParameter = CreateSqlParameter("psMessage", message, SqlDbType.NVarChar);
            var isSMSParameter = CreateSqlParameter("pbSMS", isSMS, SqlDbType.Bit);

            // The parameters are passed as an explicit SqlParameter array, which binds the same
            // way as the separate arguments used in the other methods.
            Database.ExecuteSqlRaw(
                "dbo.usp_EmailRecipient_Save @plEmailRecipientID OUT, @plEmailID, @plContactID, @pyAttempt, @pyStatus," +
                "@pdtLastAttempt, @pbCCAllEmails, @psMessage, @pbSMS",
                new SqlParameter[] {
                    recipientIdParameter,
                    emailIdParameter,
                    contactIdParameter,
                    attemptParameter,
                    statusParameter,
                    lastAttemptParameter,
                    ccAllEmailsParameter,
                    messageParameter,
                    isSMSParameter });

            // Read after execution, when the output value of @plEmailRecipientID has been copied
            // back.
            return (int)recipientIdParameter.Value;
        }

        /// <summary>
        /// Saves an email and returns the id that the procedure writes back, following the same
        /// pattern as SaveEmailAlert.
        /// </summary>
        public int SaveEmail(int emailId, string subject, string body, DateTime created, int objectType, int objectId, bool isHtml, int? emailAlertId)
        {
            // SqlClient accepts these names with a leading @ and binds them the same way as the
            // unprefixed names used elsewhere.
            var emailIdParameter = CreateSqlParameter("@plEmailID", emailId, SqlDbType.Int);
            emailIdParameter.Direction = ParameterDirection.InputOutput;

            var subjectParameter = CreateSqlParameter("@psSubject", subject, SqlDbType.NVarChar);
            var bodyParameter = CreateSqlParameter("@psBody", body, SqlDbType.NVarChar);
            var createdParameter = CreateSqlParameter("@pdtCreated", created, SqlDbType.DateTime);
            var objectTypeParameter = CreateSqlParameter("@plObjectTypeID", objectType, SqlDbType.Int);
            var objectIdParameter = CreateSqlParameter("@plObjectID", objectId, SqlDbType.Int);
            var htmlParameter = CreateSqlParameter("@pbHTMLEmail", isHtml, SqlDbType.Bit);
            // emailAlertId is nullable and is passed to CreateSqlParameter as it stands.
            var emailAlertIdParameter = CreateSqlParameter("@plEmailAlertID", emailAlertId, SqlDbType.Int);

            Database.ExecuteSqlRaw("dbo.usp_Email_Save @plEmailID OUT, @psSubject, @psBody, @pdtCreated, @plObjectTypeID, @plObjectID, "+
                                                    "@pbHTMLEmail, @plEmailAlertID",
                                                     emailIdParameter,
                                                     subjectParameter,
                                                     bodyParameter,
                                                     createdParameter,
                                                     objectTypeParameter,
                                                     objectIdParameter,
                                                     htmlParameter,
                                                     emailAlertIdParameter);

            // The id comes from the output parameter, so it reflects whatever the procedure
            // assigned, not the emailId passed in.
            return (int)emailIdParameter.Value;
        }

        /// <summary>
        /// Registers the email result shapes as keyless, sets the composite key of the attachment
        /// table, and configures the defaults table.
        /// </summary>
        private void BuildEmailsModel(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<EmailAccountSettingsResult>().HasNoKey();
            modelBuilder.Entity<EmailAlertContactResult>().HasNoKey();
            modelBuilder.Entity<EmailAlertImporterEventResult>().HasNoKey();
            modelBuilder.Entity<EmailAlertImporterResult>().HasNoKey();
            modelBuilder.Entity<EmailAlertListResult>().HasNoKey();
            modelBuilder.Entity<EmailAlertResult>().HasNoKey();
            modelBuilder.Entity<usp_Email_FilteredEmailList_Result>().HasNoKey();
            modelBuilder.Entity<usp_Email_ListAttachment_Result>().HasNoKey();
            modelBuilder.Entity<usp_Email_ListRecipients_Result>().HasNoKey();
            modelBuilder.Entity<EmailAlertResult>().HasNoKey();

            // An attachment row is identified by its email and file ids together. The same file
            // can be attached to many emails, but one email can hold a given file only once in the
            // tracker.
            modelBuilder.Entity<tblEmail_Attachment>().HasKey(e => new { e.lEmailID, e.lEmbeddedFileID });

            modelBuilder.Entity<DefaultEmailTemplateResult>(entity =>
            {
                // As with tblEmbeddedFile, declaring the trigger stops EF from using an OUTPUT
                // clause when it saves rows to this table.
                entity.ToTable(tb => tb.HasTrigger("trigger"));
            });
        }

        public DbSet<MeasureLabExportResult> MeasureLabExport { get; set; }


        public DbSet<CustomExportResult> CustomExports { get; set; }
        /// <summary>
        /// objectCode and includeTableBuilders are passed as positional parameters p0 and p1.
        /// </summary>
        public IEnumerable<CustomExportResult> GetExports(char objectCode, bool includeTableBuilders)
        {
            return CustomExports.FromSqlRaw("dbo.usp_CustomExport_List @p0, @p1", objectCode, includeTableBuilders).ToList();
        }
        /// <summary>
        /// The procedure is called with named, typed parameters, so a null formatType is still sent
        /// as an Int parameter. ToList runs the procedure, and FirstOrDefault returns null when no
        /// export matches the id.
        /// </summary>
        public CustomExportResult GetExport(int id, int? formatType)
        {
            return CustomExports.FromSqlRaw("dbo.usp_CustomExport_Load @id, @format",
                CreateSqlParameter("id", id, SqlDbType.Int),
                CreateSqlParameter("format", formatType, SqlDbType.Int)).ToList().FirstOrDefault();
        }
    }
}
