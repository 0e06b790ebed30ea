/*
 * One outgoing email: subject, creation time, recipients as a single string, a numeric status and
 * type, and an Item string.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Response.Emails
{
    public class OutgoingEmailResponse
    {
        public int Id { get; set; }
        public string Subject { get; set; }
        public System.DateTime CreatedOn { get; set; }
        public string Recipients { get; set; }
        public int Status { get; set; }
        public int Type { get; set; }
        public string Item { get; set; }
    }
}
