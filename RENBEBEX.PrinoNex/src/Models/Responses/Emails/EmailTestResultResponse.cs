/*
 * Reports an email connection test: one flag for the incoming connection and one for the outgoing
 * send, each with an optional message.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Emails
{
    public class EmailTestResultResponse
    {
        public bool IncomingConnected { get; set; }

        public bool OutgoingSent { get; set; }

        public string? IncomingMessage { get; set; }

        public string? OutgoingMessage { get; set; }
    }
}
