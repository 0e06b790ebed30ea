/*
 * Result of an email test: whether incoming connected and outgoing sent, each with a message.
 */
namespace RENBEBEX.BOL.Domain.Emails
{
    public class EmailTestResult
    {
        public bool IncomingConnected { get; set; }
        public bool OutgoingSent { get; set; }
        public string? IncomingMessage { get; set; }
        public string? OutgoingMessage { get; set; }
    }
}
