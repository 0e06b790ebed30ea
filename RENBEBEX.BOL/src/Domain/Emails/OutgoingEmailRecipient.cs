/*
 * Holds one recipient of an outgoing email: a byte status, an attempt count, the last attempt time
 * and message, contact and email ids, and CC, SMS and deleted-contact flags.
 */
namespace RENBEBEX.BOL.Domain.Emails
{
    public class OutgoingEmailRecipient
    {
        public int Id { get; set; }
        public string? Email { get; set; }
        public string? Name { get; set; }
        public byte Status { get; set; }
        public byte Attempts { get; set; }
        public DateTime? LastAttempt { get; set; }
        public string? Message { get; set; }
        public int ContactId { get; set; }
        public int EmailId { get; set; }
        public bool CCAllEmails { get; set; }
        public bool IsSMS { get; set; }
        public bool IsContactDeleted { get; set; }
    }
}
