/*
 * A log message from the email importer with its type, optional email, rule and attachment ids,
 * and an error number and description.
 */
#nullable enable
using RENBEBEX.BOL.Domain.Enums.Emails;

namespace RENBEBEX.BOL.Domain.Emails
{
    public class EmailImporterLog
    {
        public LogMessage MessageType { get; set; }
        public int? IncomingEmailId { get; set; }
        public int? RuleId { get; set; }
        public int? AttachmentId { get; set; }
        public int? ErrorNumber { get; set; }
        public string? Description { get; set; }
    }
}
