namespace RENBEBEX.PrinoNex.Models.Api.Response.Emails
{
    /// <summary>
    /// The result after connecting to the Email Server from the Incoming settings
    /// </summary>
    public class EmailTestResultResponse
    {
        /// <summary>
        /// Is True if connected successfully to the Incoming Email Sever
        /// False if incorrect Password and UserName or unable to connect to the server
        /// </summary>
        public bool IncomingConnected { get; set; }

        /// <summary>
        /// true if connected successfully to the Outgoing Email Sever
        /// false if incorrect Password and UserName or unable to connect to the server
        /// </summary>
        public bool OutgoingSent { get; set; }

        /// <summary>
        /// Message received from the connection to the Incoming Email Server.
        /// Could be an Error message
        /// </summary>
        public string IncomingMessage { get; set; }

        /// <summary>
        /// Message received from the connection to the Outgoing Email Server.
        /// Could be an Error message
        /// </summary>
        public string OutgoingMessage { get; set; }
    }
}
