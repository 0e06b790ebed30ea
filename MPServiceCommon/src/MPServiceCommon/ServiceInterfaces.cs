/*
 * Declares the enums for email account options, the numbered action codes used when logging email
 * processing, and two repository contracts. One contract covers the email processor's reads,
 * writes and log entries; the other returns the databases a gateway holds. Parameter names
 * separate plain gateway connection strings from strings meant for Entity Framework; the two Build
 * methods take plain values and return a string, and two Get methods read the server and database
 * names back out of one.
 */
using System.Collections.Generic;
using System.Data;
using MPServiceCommon.DataObjects;

namespace MPServiceCommon
{

    public enum EmailAuthenticationType
    {
        None = 0,
        PlainText = 1
    }
    public enum EmailEncryptionType
    {
        None = 0,
        SSL = 1,
        TLS = 2
    }
    public enum EmailIncomingProtocol
    {
        POP = 0,
        IMAP = 1
    }
    public enum EmailPasswordFormat
    {
        ClearText = 0,
        AESEncrypted = 1
    }

    /// <summary>
    /// Numbered explicitly from 1 with no gaps, so no member equals the default value 0 and an
    /// unassigned variable of this type matches no named action.
    /// </summary>
    public enum EmailProcessorActionMessage
    {
        couldntsaveinrequestedlocationnopermission = 1,
        couldntsaveinrequestedlocationnotfound = 2,
        emailfailedtomatchanyrule = 3,
        emailmatchedrule = 4,
        emailprocessinghasstarted = 5,
        emailwasreceived = 6,
        emailwasnotreceived = 7,
        failedtoconnecttomailserver = 8,
        adminemailwassent = 9,
        errorsendingadminemail = 10,
        databasedoesnotexist = 11,
        autoimportfolderdoesnotexistindb = 12,
        unknownerroroccured = 13,
    }


    public interface IEmailProcessorRepository
    {
        /// <summary>
        /// Takes the raw bytes along with the target folder, file name and MIME type.
        /// </summary>
        void SaveFileToDisk(byte[] file, string folder, string fileName, string mimeType);
        List<Email> GetUnprocessedIncomingEmails(string gatewayConnectionString);
        List<tblEmailRule> GetEmailRules(string gatewayConnectionString);
        void AddEmailRuleMatch(string gatewayConnectionString, tblEmailRuleMatch ruleMatch);
        void UpdateEmailStatusToProcessed(string gatewayConnectionString, Email email);
        string GetAutoImportFolder(int lDatabaseID, int lAutoImportID, string gatewayConnectionString);
        string
            BuildGatewayConnectionStringForEntityFramework(string connectionString);

        string BuildDataDBConnectionStringForEntityFramework(string server, string database, bool isWinAuth,
                                                             string username, string password);

        string GetServerNameFromEFConnectionString(string connectionString);
        string GetDatabaseNameFromEFConnectionString(string connectionString);
        /// <summary>
        /// Every ID argument is nullable, so an entry can leave out an email, rule, attachment or
        /// error it does not concern; the result type carries the inserted ID as a nullable
        /// decimal.
        /// </summary>
        usp_EmailProcessorLog_Result AddLogEntry(string gatewayConnectionString, int? lEmailProcessorActionID,
                                                 int? lIncomingEmailID, int? lEmailRuleID,
                                                 int? lIncomingEmailAttachmentID, int? lErrorNumber,
                                                 string sErrorDescription);

        System.Data.DataSet GetEmailAccountDetailForDatabase(string gatewayConnectionString);

        int SaveIncomingEmail(string connectionStringForEntityFramework,
                              bool bHTMLEmail,
                              bool bProcessed,
                              System.Nullable<System.DateTime> dtReceived,
                              string sBody,
                              string sSender,
                              string sSubject,
                              string sUid);

        bool CheckEmailExists(string connectionStringForEntityFramework, string sUid);
        

        int SaveEmbeddedFile(string connectionStringForEntityFramework,
                             System.Nullable<System.DateTime> dtUpdate,
                             System.Nullable<int> lAutoImportID,
                             System.Nullable<int> lUpdateUserID,
                             byte[] oFile,
                             string sFileName,
                             string sMimeType,
                             bool allowDuplicates);

        /// <summary>
        /// The int results of SaveIncomingEmail and SaveEmbeddedFile match the int parameters taken
        /// here, along with a flag for an HTML body part.
        /// </summary>
        int SaveIncomingEmailAttachment(string connectionStringForEntityFramework,
                                        int lIncomingEmailID,
                                        int lEmbeddedFileID,
                                        bool bHTMLBodyPart);

        void AddCompletedLogEntryToGatewayAndMP(string gatewayConnectionString, System.DateTime finishedDate);
        void SendAdminEmails(string gatewayConnectionString);

        void AddEmailRecipients(string gatewayConnectionString, List<int> recipients, int emailId);

        int SaveEmail(string gatewayConnectionString, string subject, string bodytext);

        int GetOrCreateContact(string gatewayConnectionString, string recipientAddress);

        /// <summary>
        /// One overload takes a connection string and this one takes an existing entities object
        /// supplied by the caller.
        /// </summary>
        int GetOrCreateContact(MP_Trunk_GatewayEntities mpGatewayEntities, string recipientAddress);
        
        List<tblEmailProcessorResponseWhitelist> GetResponseWhiteList(string gatewayConnectionString);
        List<tblEmailProcessorAlwaysNotify> GetAlwaysNotifyList(string gatewayConnectionString);

        /// <summary>
        /// Takes a parsed IMail message and its uid as a string, whereas IImap works with long
        /// UIDs.
        /// </summary>
        int SaveEmailAndAttachments(string connectionStringForEntityFramework, Limilabs.Mail.IMail email, string uid);
    }

    /// <summary>
    /// ConnectionFile calls a method with this name and signature on GatewayDatabaseRepository and
    /// reads DatabaseName, ServerName, IsWinAuth, username and Password from the first table.
    /// </summary>
    public interface IGatewayDatabaseRepository
    {
     DataSet GetListOfDatabasesInGateway(string gatewayConnectionString);
    }
}
