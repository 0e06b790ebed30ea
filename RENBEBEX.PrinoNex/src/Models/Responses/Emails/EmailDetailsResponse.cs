/*
 * Describes one email with its subject, body, creation time, recipients and attachments; the two
 * sequences are null until assigned.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Emails
{
    public class EmailDetailsResponse
    {
        public int Id { get; set; }
        public string Subject { get; set; }
        public DateTime CreatedOn { get; set; }
        public string Body { get; set; }
        public IEnumerable<RecipientResponse> Recipients { get; set; }
        public IEnumerable<AttachmentResponse> Attachments { get; set; }
    }
}
