/*
 * One recipient of an email, with address, name, contact id, status, attempt count, time of the
 * last attempt and a message.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Response.Emails
{
    public class RecipientResponse
    {
        public int Id { get; set; }

        public string Email { get; set; }

        public string Name { get; set; }

        public byte Status { get; set; }

        /// <summary>
        /// Status and Attempts are bytes, so each stays within 0 to 255, and LastAttempt is null
        /// when unset.
        /// </summary>
        public byte Attempts { get; set; }

        public System.DateTime? LastAttempt { get; set; }

        public string Message { get; set; }

        public int ContactId { get; set; }
    }
}
