/*
 * Shapes email importer log entries and their attachments. A log entry links an action to optional
 * email, rule and attachment ids plus error details, and an attachment derives its file type from
 * its file name.
 */
using RENBEBEX.BOL.Domain.Enums.Emails;
using IO = System.IO;

namespace RENBEBEX.PrinoNex.Models.Responses.Emails
{
    public class EmailImporterEmailLogResponse
    {
        public int Id { get; set; }

        public DateTime Created { get; set; }

        public LogMessage EmailProcessorAction { get; set; }

        public int? IncomingEmailId { get; set; }

        public int? EmailRuleId { get; set; }

        public int? IncomingEmailAttachmentId { get; set; }

        public int? ErrorNumber { get; set; }

        public string ErrorDescription { get; set; }

        public string Subject { get; set; }

        public string Sender { get; set; }

        public string FileName { get; set; }

        public string RuleName { get; set; }

        public string Action { get; set; }

        /// <summary>
        /// Read from Attachments on each access, so it always matches the list and cannot be set
        /// separately.
        /// </summary>
        public int AttachmentCount
        {
            get { return Attachments.Count; }
        }

        public ICollection<KeyValuePair<int, string>> Attachments { get; } = new List<KeyValuePair<int, string>>();
    }

    public class AttachmentResponse 
    {
        public int Id { get; set; }
        public string FileName { get; set; }
        public decimal SizeInKB { get; set; }
        /// <summary>
        /// Path.GetExtension returns the extension with its leading dot, which Substring(1) drops:
        /// "data.csv" gives "csv" and "a.tar.gz" gives "gz". A name with no extension, or a null
        /// name, gives an empty string.
        /// </summary>
        public string FileType
        {
            get
            {
                string extension = IO.Path.GetExtension(FileName);
                return string.IsNullOrEmpty(extension) ? string.Empty : extension.Substring(1);
            }
        }
    }
}
