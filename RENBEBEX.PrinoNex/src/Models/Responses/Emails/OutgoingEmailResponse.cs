/*
 * Describes one outgoing email row, with recipients as a single string and status and type kept as
 * plain integers.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Emails
{
    public class OutgoingEmailResponse
    {
        public int Id { get; set; }
        public string Subject { get; set; }
        public DateTime CreatedOn { get; set; }
        public string Recipients { get; set; }
        public int Status { get; set; }
        public int Type { get; set; }
        public string Item { get; set; }
    }
}
