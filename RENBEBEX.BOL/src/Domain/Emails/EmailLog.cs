/*
 * Records one email processing log entry. It links an action to the incoming email, rule and
 * attachment it concerns, each of which is optional, and carries error details and display text.
 * Attachments starts as an empty list for callers to fill.
 */
using System;
using System.Collections.Generic;

namespace RENBEBEX.BOL.Domain.Emails
{
    public class EmailLog
    {
        public int Id { get; set; }

        public DateTime Created { get; set; }

        public int EmailProcessorActionId { get; set; }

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

        public ICollection<KeyValuePair<int, string>> Attachments { get; } = new List<KeyValuePair<int, string>>();

        /// <summary>
        /// This is read from Attachments each time, so it stays 0 until entries are added and
        /// follows later additions.
        /// </summary>
        public int AttachmentCount
        {
            get
            {
                return Attachments.Count;
            }
        }
    }
}
