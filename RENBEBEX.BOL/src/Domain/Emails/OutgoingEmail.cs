/*
 * Holds one email to be sent, with its sender, content, status, type, attachments and recipients,
 * and can join the recipients' names.
 */
#nullable enable
using RENBEBEX.BOL.Domain.Enums.Emails;
using System.Collections;

namespace RENBEBEX.BOL.Domain.Emails
{
    public class OutgoingEmail
    {
        public string? SenderEmailAddress { get; set; }
        public string? SenderName { get; set; }
        public string? Subject { get; set; }
        public string? Body { get; set; }
        public int Id { get; set; }
        public DateTime CreatedOn { get; set; }
        public string? Item { get; set; }
        public EmailStatus Status { get; set; }
        public EmailType Type { get; set; }
        public bool IsHtml { get; set; }
        public ICollection<OutgoingEmailAttachment> Attachments { get; } = new List<OutgoingEmailAttachment>();
        public ICollection<OutgoingEmailRecipient> Recipients { get; } = new List<OutgoingEmailRecipient>();

        /// <summary>
        /// Joins recipient names with commas; recipients named A and B give "A,B".
        /// </summary>
        public string RecipientsAsCommaSeparatedString()
        {
            var recipientsAsCommaSeparatedString = string.Empty;

            // With no recipients the empty string is returned, and the trim below, which would
            // fail on an empty string, is skipped.
            if (Recipients.Count > 0)
            {
                foreach (var recipient in Recipients)
                {
                    // A null Name adds nothing before its comma, which leaves an empty entry.
                    recipientsAsCommaSeparatedString += recipient.Name + ",";
                }

                // Drops the comma left after the last name.
                recipientsAsCommaSeparatedString = recipientsAsCommaSeparatedString[..^1];
            }

            return recipientsAsCommaSeparatedString;
        }
    }
}
