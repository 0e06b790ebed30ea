/*
 * Gives the rest of the program an Entity Framework 6 context over the gateway database. Each
 * table is exposed as a DbSet of one of the entity classes below. Each stored procedure is a
 * method that wraps its arguments in ObjectParameter objects and runs it through the ObjectContext
 * underneath. Every wrapper follows one rule: a present value becomes a parameter carrying that
 * value, and an absent one becomes a parameter carrying only its type, which reaches the procedure
 * as a database null. Two of the save wrappers take their key as an ObjectParameter the caller
 * builds, so the caller keeps that object and reads its Value after the call. The model must come
 * from mapping metadata named in the connection string, because building it by Code First
 * convention throws.
 */
namespace MPServiceCommon
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Core.Objects;
    
    /// <summary>
    /// One instance holds its own connection and change tracker. DbContext is not thread-safe, so
    /// each unit of work should create and dispose its own instance rather than share one across
    /// threads.
    /// </summary>
    public class MP_Trunk_GatewayEntities : DbContext
    {
        /// <summary>
        /// Looks up the connection string named MP_Trunk_GatewayEntities in the application's
        /// configuration. If no such entry exists, the context cannot connect.
        /// </summary>
        public MP_Trunk_GatewayEntities()
            : base("name=MP_Trunk_GatewayEntities")
        {
        }

        /// <summary>
        /// Accepts either a full connection string or a "name=..." reference. For this model it
        /// must be an entity connection string carrying mapping metadata, since a plain database
        /// connection string sends EF down the Code First path that OnModelCreating blocks.
        /// </summary>
        public MP_Trunk_GatewayEntities(string gatewayConnectionString): base(gatewayConnectionString)
        {
        }

        /// <summary>
        /// EF calls this only when it builds the model by Code First convention. Throwing turns a
        /// wrong connection string into an immediate error, instead of a model inferred from these
        /// classes that may not match the database.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }
    
        /// <summary>
        /// EF finds every public DbSet property with a setter and assigns it when the context is
        /// constructed, so these are non-null without code here. Being virtual, they can be
        /// overridden by a subclass.
        /// </summary>
        public virtual DbSet<tblEmailAccountSetting> tblEmailAccountSettings { get; set; }
        public virtual DbSet<tblEmailEncryptionType> tblEmailEncryptionTypes { get; set; }
        public virtual DbSet<tblEmailProcessorAction> tblEmailProcessorActions { get; set; }
        public virtual DbSet<tblEmailProcessorLog> tblEmailProcessorLogs { get; set; }
        public virtual DbSet<tblEmailRule> tblEmailRules { get; set; }
        public virtual DbSet<tblEmailRuleMatch> tblEmailRuleMatches { get; set; }
        public virtual DbSet<tblEmbeddedFile> tblEmbeddedFiles { get; set; }
        public virtual DbSet<tblEmbeddedFileHistory> tblEmbeddedFileHistories { get; set; }
        public virtual DbSet<tblIncomingEmail> tblIncomingEmails { get; set; }
        public virtual DbSet<tblIncomingEmailAttachment> tblIncomingEmailAttachments { get; set; }
        public virtual DbSet<tblIncomingProtocol> tblIncomingProtocols { get; set; }
        public virtual DbSet<tblContact> tblContacts { get; set; }
        public virtual DbSet<tblEmailAlertRecipient> tblEmailAlertRecipients { get; set; }
        public virtual DbSet<aspnet_Users> aspnet_Users { get; set; }
        public virtual DbSet<tblDBLog> tblDBLogs { get; set; }
        public virtual DbSet<tblDBLogApplication> tblDBLogApplications { get; set; }
        public virtual DbSet<tblDBLogComputer> tblDBLogComputers { get; set; }
        public virtual DbSet<tblDBLogLatestActivity> tblDBLogLatestActivities { get; set; }
        public virtual DbSet<tblDBLogMessage> tblDBLogMessages { get; set; }
        public virtual DbSet<tblEmailProcessorAlwaysNotify> tblEmailProcessorAlwaysNotifies { get; set; }
        public virtual DbSet<tblEmailProcessorResponseWhitelist> tblEmailProcessorResponseWhitelists { get; set; }
        public virtual DbSet<tblDatabase> tblDatabases { get; set; }
    
        /// <summary>
        /// Runs usp_EmailProcessorLog and returns its rows as usp_EmailProcessorLog_Result objects.
        /// Every argument may be null. The ObjectResult reads from an open data reader and can be
        /// enumerated only once, so a caller that needs the rows twice must copy them first, for
        /// example with ToList.
        /// </summary>
        public virtual ObjectResult<usp_EmailProcessorLog_Result> usp_EmailProcessorLog(Nullable<int> lEmailProcessorActionID, Nullable<int> lIncomingEmailID, Nullable<int> lEmailRuleID, Nullable<int> lIncomingEmailAttachmentID, Nullable<int> lErrorNumber, string sErrorDescription)
        {
            // Example: an argument of 7 gives a parameter named lEmailProcessorActionID with Value
            // 7, while null gives one typed as int with no value, which the procedure receives as
            // null. The name string, not the C# argument name, must match the procedure's
            // parameter.
            var lEmailProcessorActionIDParameter = lEmailProcessorActionID.HasValue ?
                new ObjectParameter("lEmailProcessorActionID", lEmailProcessorActionID) :
                new ObjectParameter("lEmailProcessorActionID", typeof(int));
    
            var lIncomingEmailIDParameter = lIncomingEmailID.HasValue ?
                new ObjectParameter("lIncomingEmailID", lIncomingEmailID) :
                new ObjectParameter("lIncomingEmailID", typeof(int));
    
            var lEmailRuleIDParameter = lEmailRuleID.HasValue ?
                new ObjectParameter("lEmailRuleID", lEmailRuleID) :
                new ObjectParameter("lEmailRuleID", typeof(int));
    
            var lIncomingEmailAttachmentIDParameter = lIncomingEmailAttachmentID.HasValue ?
                new ObjectParameter("lIncomingEmailAttachmentID", lIncomingEmailAttachmentID) :
                new ObjectParameter("lIncomingEmailAttachmentID", typeof(int));
    
            var lErrorNumberParameter = lErrorNumber.HasValue ?
                new ObjectParameter("lErrorNumber", lErrorNumber) :
                new ObjectParameter("lErrorNumber", typeof(int));
    
            // Strings are tested against null rather than HasValue, so an empty string is sent as
            // an empty value and only null becomes a database null.
            var sErrorDescriptionParameter = sErrorDescription != null ?
                new ObjectParameter("sErrorDescription", sErrorDescription) :
                new ObjectParameter("sErrorDescription", typeof(string));
    
            // The parameters are handed over in the order the function import declares them. The
            // cast reaches the ObjectContext that DbContext wraps, which is where ExecuteFunction
            // lives.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_EmailProcessorLog_Result>("usp_EmailProcessorLog", lEmailProcessorActionIDParameter, lIncomingEmailIDParameter, lEmailRuleIDParameter, lIncomingEmailAttachmentIDParameter, lErrorNumberParameter, sErrorDescriptionParameter);
        }
    
        /// <summary>
        /// Saves an email through usp_Email_Save. The int returned is the rows-affected count that
        /// ExecuteFunction reports, not the new key. plEmailID is passed through untouched, so the
        /// caller must create it with the name plEmailID and read its Value afterwards to obtain
        /// any key the procedure writes back.
        /// </summary>
        public virtual int usp_Email_Save(ObjectParameter plEmailID, string psSubject, string psBody, Nullable<System.DateTime> pdtCreated, Nullable<int> plObjectTypeID, Nullable<int> plObjectID, Nullable<bool> pbHTMLEmail, Nullable<int> plEmailAlertID)
        {
            var psSubjectParameter = psSubject != null ?
                new ObjectParameter("psSubject", psSubject) :
                new ObjectParameter("psSubject", typeof(string));
    
            var psBodyParameter = psBody != null ?
                new ObjectParameter("psBody", psBody) :
                new ObjectParameter("psBody", typeof(string));
    
            // A nullable DateTime follows the same rule: no value becomes a DateTime-typed
            // parameter holding null.
            var pdtCreatedParameter = pdtCreated.HasValue ?
                new ObjectParameter("pdtCreated", pdtCreated) :
                new ObjectParameter("pdtCreated", typeof(System.DateTime));
    
            var plObjectTypeIDParameter = plObjectTypeID.HasValue ?
                new ObjectParameter("plObjectTypeID", plObjectTypeID) :
                new ObjectParameter("plObjectTypeID", typeof(int));
    
            var plObjectIDParameter = plObjectID.HasValue ?
                new ObjectParameter("plObjectID", plObjectID) :
                new ObjectParameter("plObjectID", typeof(int));
    
            var pbHTMLEmailParameter = pbHTMLEmail.HasValue ?
                new ObjectParameter("pbHTMLEmail", pbHTMLEmail) :
                new ObjectParameter("pbHTMLEmail", typeof(bool));
    
            var plEmailAlertIDParameter = plEmailAlertID.HasValue ?
                new ObjectParameter("plEmailAlertID", plEmailAlertID) :
                new ObjectParameter("plEmailAlertID", typeof(int));
    
            // plEmailID goes first and unwrapped, unlike every other argument, and that is what
            // lets a value the procedure assigns flow back into the caller's own object.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_Email_Save", plEmailID, psSubjectParameter, psBodyParameter, pdtCreatedParameter, plObjectTypeIDParameter, plObjectIDParameter, pbHTMLEmailParameter, plEmailAlertIDParameter);
        }
    
        /// <summary>
        /// Saves one recipient row for an email through usp_EmailRecipient_Save. As with
        /// usp_Email_Save, plEmailRecipientID is a caller-owned ObjectParameter whose Value the
        /// caller reads after the call, and the int result is the rows-affected count.
        /// </summary>
        public virtual int usp_EmailRecipient_Save(ObjectParameter plEmailRecipientID, Nullable<int> plEmailID, Nullable<int> plContactID, Nullable<byte> pyAttempt, Nullable<byte> pyStatus, Nullable<System.DateTime> pdtLastAttempt, Nullable<bool> pbCCAllEmails, string psMessage, Nullable<bool> pbSMS)
        {
            var plEmailIDParameter = plEmailID.HasValue ?
                new ObjectParameter("plEmailID", plEmailID) :
                new ObjectParameter("plEmailID", typeof(int));
    
            var plContactIDParameter = plContactID.HasValue ?
                new ObjectParameter("plContactID", plContactID) :
                new ObjectParameter("plContactID", typeof(int));
    
            // pyAttempt and pyStatus are bytes, so the caller has to keep an attempt count or
            // status within 0 to 255 before converting it.
            var pyAttemptParameter = pyAttempt.HasValue ?
                new ObjectParameter("pyAttempt", pyAttempt) :
                new ObjectParameter("pyAttempt", typeof(byte));
    
            var pyStatusParameter = pyStatus.HasValue ?
                new ObjectParameter("pyStatus", pyStatus) :
                new ObjectParameter("pyStatus", typeof(byte));
    
            var pdtLastAttemptParameter = pdtLastAttempt.HasValue ?
                new ObjectParameter("pdtLastAttempt", pdtLastAttempt) :
                new ObjectParameter("pdtLastAttempt", typeof(System.DateTime));
    
            var pbCCAllEmailsParameter = pbCCAllEmails.HasValue ?
                new ObjectParameter("pbCCAllEmails", pbCCAllEmails) :
                new ObjectParameter("pbCCAllEmails", typeof(bool));
    
            var psMessageParameter = psMessage != null ?
                new ObjectParameter("psMessage", psMessage) :
                new ObjectParameter("psMessage", typeof(string));
    
            var pbSMSParameter = pbSMS.HasValue ?
                new ObjectParameter("pbSMS", pbSMS) :
                new ObjectParameter("pbSMS", typeof(bool));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_EmailRecipient_Save", plEmailRecipientID, plEmailIDParameter, plContactIDParameter, pyAttemptParameter, pyStatusParameter, pdtLastAttemptParameter, pbCCAllEmailsParameter, psMessageParameter, pbSMSParameter);
        }

        /// <summary>
        /// Takes no arguments and returns the procedure's rows as usp_Database_Load_Result objects.
        /// Like every ObjectResult, it reads from an open reader and can be enumerated only once.
        /// </summary>
        public virtual ObjectResult<usp_Database_Load_Result> usp_Database_Load()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_Database_Load_Result>("usp_Database_Load");
        }

        /// <summary>
        /// Writes a database entry through usp_Database_Save. Unlike the two saves above, ID goes
        /// in as a plain nullable value, so no key comes back through a parameter. The int result
        /// is the rows-affected count.
        /// </summary>
        public virtual int usp_Database_Save(Nullable<int> iD, string description, string serverName, string databaseName, string adminEmail, string connectionOptions, Nullable<System.DateTime> dtUpdate, Nullable<bool> bDeleted, Nullable<bool> isPlainText, string userName, string password, Nullable<bool> isWinAuth)
        {
            // These parameter names are capitalised (ID, Description, ServerName and so on) and
            // differ from the C# argument names. Only the string given to ObjectParameter has to
            // match the procedure mapping.
            var iDParameter = iD.HasValue ?
                new ObjectParameter("ID", iD) :
                new ObjectParameter("ID", typeof(int));

            var descriptionParameter = description != null ?
                new ObjectParameter("Description", description) :
                new ObjectParameter("Description", typeof(string));

            var serverNameParameter = serverName != null ?
                new ObjectParameter("ServerName", serverName) :
                new ObjectParameter("ServerName", typeof(string));

            var databaseNameParameter = databaseName != null ?
                new ObjectParameter("DatabaseName", databaseName) :
                new ObjectParameter("DatabaseName", typeof(string));

            var adminEmailParameter = adminEmail != null ?
                new ObjectParameter("AdminEmail", adminEmail) :
                new ObjectParameter("AdminEmail", typeof(string));

            var connectionOptionsParameter = connectionOptions != null ?
                new ObjectParameter("ConnectionOptions", connectionOptions) :
                new ObjectParameter("ConnectionOptions", typeof(string));

            var dtUpdateParameter = dtUpdate.HasValue ?
                new ObjectParameter("dtUpdate", dtUpdate) :
                new ObjectParameter("dtUpdate", typeof(System.DateTime));

            var bDeletedParameter = bDeleted.HasValue ?
                new ObjectParameter("bDeleted", bDeleted) :
                new ObjectParameter("bDeleted", typeof(bool));

            var isPlainTextParameter = isPlainText.HasValue ?
                new ObjectParameter("IsPlainText", isPlainText) :
                new ObjectParameter("IsPlainText", typeof(bool));

            var userNameParameter = userName != null ?
                new ObjectParameter("UserName", userName) :
                new ObjectParameter("UserName", typeof(string));

            var passwordParameter = password != null ?
                new ObjectParameter("Password", password) :
                new ObjectParameter("Password", typeof(string));

            var isWinAuthParameter = isWinAuth.HasValue ?
                new ObjectParameter("IsWinAuth", isWinAuth) :
                new ObjectParameter("IsWinAuth", typeof(bool));

            // All twelve parameters are passed in the order the function import declares them.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_Database_Save", iDParameter, descriptionParameter, serverNameParameter, databaseNameParameter, adminEmailParameter, connectionOptionsParameter, dtUpdateParameter, bDeletedParameter, isPlainTextParameter, userNameParameter, passwordParameter, isWinAuthParameter);
        }
    }
}
