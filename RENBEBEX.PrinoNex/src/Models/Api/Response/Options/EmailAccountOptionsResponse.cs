namespace RENBEBEX.PrinoNex.Models.Api.Response.Options
{
    /// <summary>
    /// The email account options response.
    /// </summary>
    public class EmailAccountOptionsResponse
    {
        /// <summary>
        /// Gets or sets the account name.
        /// </summary>
        public string AccountName { get; set; }

        /// <summary>
        /// Gets or sets the password.
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// Gets or sets the name of the agent.
        /// </summary>
        public string AgentName { get; set; }

        /// <summary>
        /// Gets or sets the SMTP server.
        /// </summary>
        public string SMTPServer { get; set; }

        /// <summary>
        /// Gets or sets the footer.
        /// </summary>
        public string Footer { get; set; }

        /// <summary>
        /// Gets or sets the email address.
        /// </summary>
        public string EmailAddress { get; set; }
        /// <summary>
        /// Gets or sets the authentication type.
        /// </summary>
        public int Authentication { get; set; }

        /// <summary>
        /// Gets or sets the outgoing port.
        /// </summary>
        public int OutgoingPort { get; set; }

        /// <summary>
        /// Gets or sets the outgoing encryption type.
        /// </summary>
        public byte Encryption { get; set; }
    }
}
