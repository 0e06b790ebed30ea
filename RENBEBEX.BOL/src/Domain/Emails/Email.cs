/*
 * Holds a stored email's id, subject, body and creation time.
 */
using System;

namespace RENBEBEX.BOL.Domain.Emails
{
    public class Email
    {
        public int Id { get; set; }

        public string Subject { get; set; }

        public DateTime CreatedOn { get; set; }

        public string Body { get; set; }
    }
}
