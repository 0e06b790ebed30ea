using RENBEBEX.BOL.Domain.Enums.Emails;

namespace RENBEBEX.BOL.Domain.Emails
{
    public class EmailProcessorLog
    {
        /// <summary>
        /// Type of the message
        /// </summary>
        public LogMessage MessageType { get; set; }

        /// <summary>
        /// Incoming email Id
        /// </summary>
        public int? IncomingEmailId { get; set; }

        // Rule Id
        public int? RuleId { get; set; }

        // Attachment Id
        public int? AttachmentId { get; set; }

        // Error Number
        public int? ErrorNumber { get; set; }

        // Description
        public string Description { get; set; }
    }
}
