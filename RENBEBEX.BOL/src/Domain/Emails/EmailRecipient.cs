/*
 * Tracks one recipient of an email and ties a contact to that email. It holds a status byte, an
 * attempt count, the time of the last attempt, a message, and flags for copying on all emails and
 * for SMS.
 */
using System;

namespace RENBEBEX.BOL.Domain.Emails
{
    public class EmailRecipient
    {
        public int Id { get; set; }

        public string Email { get; set; }

        public string Name { get; set; }

        public byte Status { get; set; }

        public byte Attempts { get; set; }

        public DateTime? LastAttempt { get; set; }

        public string Message { get; set; }

        public int ContactId { get; set; }

        public int EmailId { get; set; }

        public bool CCAllEmails { get; set; }

        public bool IsSMS { get; set; }
    }
}
