/*
 * One log entry from the email importer. It holds when the entry was made, the logged action, and
 * optional email, rule and attachment ids. It also carries error details and the email's subject,
 * sender, file name, rule name and action text.
 */
#nullable enable
using RENBEBEX.BOL.Domain.Enums.Emails;
using System;
using System.Collections;
using System.Collections.Generic;

namespace RENBEBEX.BOL.Domain.Emails
{
    public class EmailImporterEmailLog
    {
        public int Id { get; set; }
        public DateTime Created { get; set; }
        public LogMessage EmailProcessorAction { get; set; }
        public int? IncomingEmailId { get; set; }
        public int? EmailRuleId { get; set; }
        public int? IncomingEmailAttachmentId { get; set; }
        public int? ErrorNumber { get; set; }
        public string? ErrorDescription { get; set; }
        public string? Subject { get; set; }
        public string? Sender { get; set; }
        public string? FileName { get; set; }
        public string? RuleName { get; set; }
        public string? Action { get; set; }
        /// <summary>
        /// Read-only and computed from Attachments on each read, so it always matches the list.
        /// </summary>
        public int AttachmentCount => Attachments.Count;
        public ICollection<KeyValuePair<int, string>> Attachments { get; } = new List<KeyValuePair<int, string>>();
    }
}
