/*
 * Carries an outgoing email account's settings and, in a second type, the outcome of a test send.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Options
{
    public class EmailAccountOptionsResponse
    {
        public string? AccountName { get; set; }
        public string? Password { get; set; }
        public string? AgentName { get; set; }
        public string? SMTPServer { get; set; }
        public string? Footer { get; set; }
        public string? EmailAddress { get; set; }
        /// <summary>
        /// Authentication and Encryption are raw numbers, not enums, so their meaning is set by
        /// whatever reads them.
        /// </summary>
        public int Authentication { get; set; }
        public int OutgoingPort { get; set; }
        public byte Encryption { get; set; }
        /// <summary>
        /// Nullable, so null means not configured.
        /// </summary>
        public Guid? OutgoingClientId { get; set; }
        public Guid? OutgoingInstanceId { get; set; }
        public Guid? OutgoingUserId { get; set; }
        public string? OutgoingCertificateThumbprint { get; set; }
    }

    /// <summary>
    /// Reports a test send: the message text and whether it was sent.
    /// </summary>
    public class EmailAccountOptionsTestResponse
    {
        public string? OutgoingMessage { get; set; }
        public bool OutgoingSent { get; set; }
    }
}
