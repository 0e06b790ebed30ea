/*
 * Reads outgoing email data from SQL Server and writes send results and log entries back, calling
 * only stored procedures. ExecuteDataReader is the single read path: it opens its own connection
 * per call and lazily yields each row as a column-name-to-value dictionary, with database nulls
 * turned into null. The typed Get helpers then turn those nulls into default values while the
 * public methods map rows onto domain objects. The connection string is built once in the
 * constructor, so the same arguments serve every call.
 */
using RENBEBEX.BOL.Domain.Contacts;
using RENBEBEX.BOL.Domain.Emails;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RENBEBEX.MP5Email
{
    internal class DataAccess
    {
        /// <summary>
        /// Built once from the constructor arguments; each query opens a fresh connection with it
        /// and closes it when done.
        /// </summary>
        private string _connectionString;

        /// <summary>
        /// Keys are expected in upper case, as ParseArguments produces them. SERVER and DATABASE
        /// must always be present, and a missing key makes the indexer throw KeyNotFoundException.
        /// </summary>
        public DataAccess(IDictionary<string, string> connectionArguments)
        {
            SqlConnectionStringBuilder sqlConnectionStringBuilder = new SqlConnectionStringBuilder()
            {
                DataSource = connectionArguments["SERVER"],
                InitialCatalog = connectionArguments["DATABASE"],
                IntegratedSecurity = connectionArguments.ContainsKey("WINAUTH"),
                Encrypt = false
            };
            // The mere presence of WINAUTH chooses integrated security, whatever its value;
            // without it USER and PASSWORD become required.
            if (!connectionArguments.ContainsKey("WINAUTH"))
            {
                sqlConnectionStringBuilder.UserID = connectionArguments["USER"];
                sqlConnectionStringBuilder.Password = connectionArguments["PASSWORD"];
            }

            _connectionString = sqlConnectionStringBuilder.ConnectionString;
        }

        /// <summary>
        /// Returns null when the procedure yields no row, and Main treats that as a fatal
        /// configuration error.
        /// </summary>
        public AccountSettings GetEmailAccountSettings()
        {
            // Only the first row counts; FirstOrDefault disposes the iterator after it, which also
            // closes the connection.
            IDictionary<string, object> data = ExecuteDataReader("dbo.usp_EmailAccountSettings_LoadEmailAlerts").FirstOrDefault();
            if (data != null)
            {
                return new AccountSettings()
                {
                    OutgoingAccountName = GetString(data, "sAccountName"),
                    OutgoingPassword = GetString(data, "sPassword"),
                    OutgoingAuthentication = (BOL.Domain.Enums.Emails.EmailAuthentication)GetInt(data, "lAuthentication"),
                    OutgoingEncryption = GetByte(data, "yEncryption"),
                    OutgoingFromEmail = GetString(data, "sEmailAddress"),
                    OutgoingFromName = GetString(data, "sAgentName"),
                    OutgoingPort = GetInt(data, "lOutgoingPort"),
                    SMTPServer = GetString(data, "sSMTPServer"),
                    OutgoingCertificateThumbprint = GetString(data, "sOutgoingCertificateThumbprint"),
                    OutgoingClientId = GetGuid(data, "uOutgoingClientId"),
                    OutgoingInstanceId = GetGuid(data, "uOutgoingInstanceId"),
                    OutgoingUserId = GetGuid(data, "uOutgoingUserId"),
                    Footer = GetString(data, "sFooter")
                };
            }

            return null;
        }

        /// <summary>
        /// Lazy: the procedure runs each time the result is enumerated, not when this method is
        /// called, so Main's Any() and the foreach in ProcessEmails each run it once.
        /// </summary>
        public IEnumerable<EmailToSend> ListEmailsToSend()
        {
            foreach (IDictionary<string, object> email in ExecuteDataReader("dbo.usp_Email_ListEmailsToSend"))
            {
                yield return new EmailToSend()
                {
                    Id = GetInt(email, "lEmailID"),
                    EmailRecipientId = GetInt(email, "lEmailRecipientID")
                };
            }
        }

        /// <summary>
        /// Returns null for an unknown id. The int values read here widen into the long properties
        /// of Email.
        /// </summary>
        public Email LoadEmail(int id)
        {
            IDictionary<string, object> email = ExecuteDataReader("dbo.usp_Email_Load",
                new SqlParameter("@plEmailID", id)).FirstOrDefault();
            if (email != null)
            {
                return new Email()
                {
                    Id = GetInt(email, "lEmailID"),
                    Subject = GetString(email, "sSubject"),
                    Body = GetString(email, "sBody"),
                    Created = GetDateTime(email, "dtCreated"),
                    ObjectTypeId = GetInt(email, "lObjectTypeID"),
                    ObjectId = GetInt(email, "lObjectID"),
                    IsHTMLEmail = GetBool(email, "bHTMLEmail"),
                    EmailAlertId = GetInt(email, "lEmailAlertID")
                };
            }

            return null;
        }

        /// <summary>
        /// Looks an option up by its default key and returns its local value, or null when no row
        /// matches. A row whose value is null gives an empty string through GetString.
        /// </summary>
        public string LoadOption(string defaultKey)
        {
            IDictionary<string, object> option = ExecuteDataReader("dbo.usp_Option_Load",
                new SqlParameter("@psDefault", defaultKey)).FirstOrDefault();
            if (option != null)
            {
                return GetString(option, "sLocal");
            }

            return null;
        }

        /// <summary>
        /// Lazy like ListEmailsToSend: the query only runs when the caller enumerates, here inside
        /// string.Join. This list reads sEmail and bDeleted, columns the single-row load below does
        /// not read.
        /// </summary>
        public IEnumerable<OutgoingEmailRecipient> ListEmailRecipients(int emailId)
        {
            return ExecuteDataReader("dbo.usp_EmailRecipient_List",
                new SqlParameter("@plEmailID", emailId)).Select(recipient => new OutgoingEmailRecipient()
                {
                    Id = GetInt(recipient, "lEmailRecipientID"),
                    EmailId = GetInt(recipient, "lEmailID"),
                    ContactId = GetInt(recipient, "lContactID"),
                    Attempts = GetByte(recipient, "yAttempt"),
                    Status = GetByte(recipient, "yStatus"),
                    LastAttempt = GetDateTime(recipient, "dtLastAttempt"),
                    Message = GetString(recipient, "sMessage"),
                    IsContactDeleted = GetBool(recipient, "bDeleted"),
                    Email = GetString(recipient, "sEmail")
                });
        }

        /// <summary>
        /// Unlike the list query, this fills CCAllEmails and IsSMS, which ProcessEmails and
        /// PrepareEmail branch on, but it fills no Email address.
        /// </summary>
        public OutgoingEmailRecipient LoadEmailRecipient(int recipientId)
        {
            IDictionary<string, object> recipient = ExecuteDataReader("dbo.usp_EmailRecipient_Load",
                new SqlParameter("@plEmailRecipientID", recipientId)).FirstOrDefault();

            if (recipient != null)
            {
                return new OutgoingEmailRecipient()
                {
                    Id = GetInt(recipient, "lEmailRecipientID"),
                    EmailId = GetInt(recipient, "lEmailID"),
                    ContactId = GetInt(recipient, "lContactID"),
                    Attempts = GetByte(recipient, "yAttempt"),
                    Status = GetByte(recipient, "yStatus"),
                    LastAttempt = GetDateTime(recipient, "dtLastAttempt"),
                    CCAllEmails = GetBool(recipient, "bCCAllEmails"),
                    Message = GetString(recipient, "sMessage"),
                    IsSMS = GetBool(recipient, "bSMS"),
                    IsContactDeleted = GetBool (recipient, "bContactDeleted")
                };
            }

            return null;
        }

        /// <summary>
        /// The contact's Emails field holds one string that PrepareEmail later splits on ';'.
        /// </summary>
        public Contact LoadContact(int contactId)
        {
            IDictionary<string, object> contact = ExecuteDataReader("dbo.sp_LoadContact",
                new SqlParameter("@plContactID", contactId)).FirstOrDefault();

            if (contact != null)
            {
                return new Contact()
                {
                    Id = GetInt(contact, "lContactID"),
                    Name = GetString(contact, "sContact"),
                    Emails = GetString(contact, "sEmail"),
                    Phone = GetString(contact, "sPhone"),
                    Mobile = GetString(contact, "sMobile"),
                    Status = (BOL.Domain.Enums.Infrastructure.StatusState)GetByte(contact, "lStatusID")
                };
            }

            return null;
        }

        /// <summary>
        /// Runs one query for the attachment list and a further query per attachment for its file
        /// bytes. The result is materialized into a list, so callers can enumerate it more than
        /// once without hitting the database again.
        /// </summary>
        public IEnumerable<OutgoingEmailAttachment> LoadEmailAttachments(int emailId)
        {
            IEnumerable<IDictionary<string, object>> attachmentList = ExecuteDataReader("dbo.usp_Email_ListAttachment",
                new SqlParameter("@plEmailID", emailId));

            List<OutgoingEmailAttachment> attachments = new List<OutgoingEmailAttachment>();

            foreach (IDictionary<string, object> attachment in attachmentList)
            {
                int embeddedFileId = GetInt(attachment, "lEmbeddedFileID");

                // This runs while the outer reader is still open; each ExecuteDataReader call
                // opens its own connection, so the two do not share a reader.
                IDictionary<string, object> file = ExecuteDataReader("dbo.usp_EmbeddedFile_Load",
                    new SqlParameter("@plEmbeddedFileID", embeddedFileId)).FirstOrDefault();

                // An attachment whose file row is missing is skipped silently, so the result can
                // hold fewer items than the list query returned.
                if (file != null)
                {
                    OutgoingEmailAttachment emailAttachment = new OutgoingEmailAttachment((byte[])file["oFile"])
                    {
                        Id = embeddedFileId,
                        FileName = GetString(attachment, "sFileName"),
                        SizeInKB = GetDecimal(attachment, "dSizeInKB")
                    };

                    attachments.Add(emailAttachment);
                }
            }

            return attachments;
        }

        /// <summary>
        /// Writes the recipient's attempt count, status, last attempt time and message back through
        /// the save procedure. ProcessEmails calls this after every send or abort decision.
        /// </summary>
        public void UpdateRecipientStatus(OutgoingEmailRecipient recipient)
        {
            SqlParameter[] parameters = new SqlParameter[]
            {
                new SqlParameter("plEmailRecipientID", recipient.Id),
                new SqlParameter("plEmailID", recipient.EmailId),
                new SqlParameter("plContactID", recipient.ContactId),
                new SqlParameter("pyAttempt", recipient.Attempts),
                new SqlParameter("pyStatus", recipient.Status),
                new SqlParameter("pdtLastAttempt", recipient.LastAttempt),
                new SqlParameter("pbCCAllEmails", recipient.CCAllEmails),
                new SqlParameter("psMessage", recipient.Message),
                new SqlParameter("pbSMS", recipient.IsSMS)
            };

            ExecuteNonQuery("dbo.usp_EmailRecipient_Save", parameters);
        }

        /// <summary>
        /// Used for both real errors and the completion messages Main writes at the end of a run.
        /// </summary>
        public void LogError(string message)
        {
            SqlParameter logIdParameter = new SqlParameter("plDBLogID", (object)0)
            {
                Direction = System.Data.ParameterDirection.InputOutput
            };

            const int maxMessageLength = 1000;
            // Example: a 1500-character message is cut to its first 1000 characters, while a
            // 900-character one passes through unchanged.
            string adaptedMessage = message.Length > maxMessageLength ? message.Substring(0, maxMessageLength) : message;

            SqlParameter[] parameters = new SqlParameter[]
            {
                new SqlParameter("psMessage", adaptedMessage),
                new SqlParameter("plErrorNumber", (object)0),
                new SqlParameter("psLocation", "MP5Email"),
                new SqlParameter("psSource", string.Empty),
                new SqlParameter("pySeverity", (object)0),
                new SqlParameter("psMP5Version", string.Empty),
                new SqlParameter("plParentDBLogID", (object)0),
                logIdParameter,
                new SqlParameter("psProcessName", "MP5Email")
            };

            ExecuteNonQuery("dbo.sp_AddDBLog", parameters);
        }

        /// <summary>
        /// Opens and closes its own connection per call.
        /// </summary>
        private void ExecuteNonQuery(string sprocName, SqlParameter[] parameters)
        {
            using (SqlConnection connection = new SqlConnection(_connectionString))
            {
                connection.Open();
                using (SqlCommand command = new SqlCommand(sprocName, connection))
                {
                    command.CommandType = System.Data.CommandType.StoredProcedure;
                    // 600 seconds, the same as the reader path.
                    command.CommandTimeout = 600;
                    command.Parameters.AddRange(parameters);
                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// An iterator method: nothing runs until enumeration starts. The connection, command and
        /// reader stay open across yields and close when enumeration finishes or the enumerator is
        /// disposed.
        /// </summary>
        private IEnumerable<IDictionary<string, object>> ExecuteDataReader(string sprocName, params SqlParameter[] parameters)
        {
            using (SqlConnection connection = new SqlConnection(_connectionString))
            {
                connection.Open();
                using (SqlCommand cmd = new SqlCommand(sprocName, connection))
                {
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.CommandTimeout = 600;
                    cmd.Parameters.AddRange(parameters);

                    using (SqlDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            IDictionary<string, object> data = new Dictionary<string, object>();
                            for (int i = 0; i < reader.FieldCount; i++)
                            {
                                string key = reader.GetName(i);
                                // DBNull is replaced with null so that the Get helpers can map
                                // missing values with the null-coalescing operator.
                                object value = reader.IsDBNull(i) ? null : reader.GetValue(i);
                                data.Add(key, value);
                            }
                            // A new dictionary per row, so a caller may keep rows after moving on
                            // to the next.
                            yield return data;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// As in the helpers below, a null value yields the type's default (0 here). A boxed value
        /// of another type makes the nullable unboxing cast throw InvalidCastException, and a key
        /// absent from the row makes the indexer throw.
        /// </summary>
        private decimal GetDecimal(IDictionary<string, object> data, string key)
        {
            return ((decimal?)data[key]) ?? default;
        }

        private int GetInt(IDictionary<string, object> data, string key)
        {
            return ((int?)data[key]) ?? default;
        }

        private byte GetByte(IDictionary<string, object> data, string key)
        {
            return ((byte?)data[key]) ?? default;
        }

        /// <summary>
        /// Null becomes an empty string, never null, so callers can test strings without null
        /// checks.
        /// </summary>
        private string GetString(IDictionary<string, object> data, string key)
        {
            return data[key]?.ToString() ?? string.Empty;
        }

        /// <summary>
        /// Reads a bit column as bool first. If the value is boxed as another type, the cast throws
        /// and the value is retried as an int, where only 1 counts as true. Null yields false on
        /// the first path.
        /// </summary>
        private bool GetBool(IDictionary<string, object> data, string key)
        {
            bool result = false;

            try
            {
                result = ((bool?)data[key]) ?? default;
            }
            catch (InvalidCastException)
            {
                result = ((int?)data[key]) == 1;
            }

            return result;
        }

        private DateTime GetDateTime(IDictionary<string, object> data, string key)
        {
            // Null maps to DateTime.MinValue, the default.
            return ((DateTime?)data[key]) ?? default;
        }

        private Guid GetGuid(IDictionary<string, object> data, string key)
        {
            return ((Guid?)data[key]) ?? default;
        }
    }
}
