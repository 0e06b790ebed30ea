/*
 * One entry of an email processing log: when it was created, the action, the incoming email, rule
 * and attachment it relates to, any error number and description, and the attachments as pairs of
 * an int and a string.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace RENBEBEX.PrinoNex.Models.Api.Response.Emails
{
    public class EmailLogResponse
    {
        public int Id { get; set; }
        public System.DateTime Created { get; set; }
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
        /// AttachmentCount is read from Attachments each time, so it follows whatever is added; the
        /// list starts empty, so the count is 0 until something is added.
        /// </summary>
        public int AttachmentCount { get { return Attachments.Count; } }
        public ICollection<KeyValuePair<int, string>> Attachments { get; } = new List<KeyValuePair<int, string>>();
    }
}
