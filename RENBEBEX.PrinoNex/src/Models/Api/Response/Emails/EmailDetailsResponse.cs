/*
 * The full view of one email: subject, creation time, body, recipients with their delivery
 * details, and attachments.
 */
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Api.Response.Emails
{
    public class EmailDetailsResponse
    {
        public int Id { get; set; }
        public string Subject { get; set; }
        public System.DateTime CreatedOn { get; set; }
        public string Body { get; set; }
        /// <summary>
        /// Both sequences have setters and no initial value, so they stay null unless assigned.
        /// </summary>
        public IEnumerable<RecipientResponse> Recipients { get; set; }
        public IEnumerable<AttachmentResponse> Attachments { get; set; }
    }
}
