/*
 * Response row for one email-processor log entry. It flattens the ids, error details and display
 * text into one object, and uses nullable ids for links that may be absent.
 */
using System;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Responses.Emails
{
    public class EmailLogResponse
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

        /// <summary>
        /// Computed from Attachments each time it is read, so it always matches the list's current
        /// size and is zero until pairs are added.
        /// </summary>
        public int AttachmentCount
        {
            get
            {
                return Attachments.Count;
            }
        }

        /// <summary>
        /// Get-only and created as an empty list, so it is never null; callers fill it by adding
        /// pairs.
        /// </summary>
        public ICollection<KeyValuePair<int, string>> Attachments { get; } =
                new List<KeyValuePair<int, string>>();
    }
}
