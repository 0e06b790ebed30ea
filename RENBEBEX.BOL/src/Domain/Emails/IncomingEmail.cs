/*
 * Holds one received email and its attached files.
 */
#nullable enable
using RENBEBEX.BOL.Domain.Files;
using System.Collections;

namespace RENBEBEX.BOL.Domain.Emails
{
    public class IncomingEmail
    {
        public int Id { get; set; }
        /// <summary>
        /// Marked required, so any object initialiser that creates an IncomingEmail must set
        /// UniqueId.
        /// </summary>
        public required string UniqueId { get; set; }
        public DateTime? Date { get; set; }
        public bool IsHtml { get; set; }
        public bool HasBeenProcessed { get; set; }
        public string? Body { get; set; }
        public string? Sender { get; set; }
        public string? Subject { get; set; }
        public bool IsBounceBack { get; set; }
        /// <summary>
        /// The empty collection expression creates a new List for each instance.
        /// </summary>
        public ICollection<EmailAttachedFile> AttachedFiles { get; } = [];
    }
}
