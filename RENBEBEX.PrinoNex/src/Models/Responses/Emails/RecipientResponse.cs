/*
 * Describes one email recipient and its delivery state; Status and Attempts are bytes, so each
 * holds 0 to 255, and LastAttempt may be null.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Emails
{
    public class RecipientResponse
    {
        public int Id { get; set; }
        public string Email { get; set; }
        public string Name { get; set; }
        public byte Status { get; set; }
        public byte Attempts { get; set; }
        public DateTime? LastAttempt { get; set; }
        public string Message { get; set; }
        public int ContactId { get; set; }
        public bool IsContactDeleted { get; set; }
    }
}
