using System;


namespace RENBEBEX.BOL.Domain.Options
{
    /// <summary>
    /// Mail account settings. The protocol, authentication and encryption codes are stored as raw
    /// numbers. Password is held as plain text in this object.
    /// </summary>
    public class EmailAccountOptions
    {
        /// <summary>
        /// 1 Gets or sets the id
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// 2 Gets or sets the settings location
        /// </summary>
        public string? SettingsLocation { get; set; }

        /// <summary>
        /// 3 Gets or sets the account name
        /// </summary>
        public string? AccountName { get; set; }

        /// <summary>
        /// 4 Gets or sets the password
        /// </summary>
        public string? Password { get; set; }

        /// <summary>
        /// 5 Gets or sets the agent name
        /// </summary>
        public string? AgentName { get; set; }

        /// <summary>
        /// 6 Gets or sets the smtp server
        /// </summary>
        public string? SMTPServer { get; set; }

        /// <summary>
        /// 7 Gets or sets the footer
        /// </summary>
        public string? Footer { get; set; }

        /// <summary>
        /// 8 Gets or sets the email address
        /// </summary>
        public string? EmailAddress { get; set; }

        /// <summary>
        /// 9 Gets or sets the authentication
        /// </summary>
        public int Authentication { get; set; }

        /// <summary>
        /// 10 Gets or sets the Incoming server
        /// </summary>
        public string? IncomingServer { get; set; }

        /// <summary>
        /// 11 Gets or sets the incoming protocol
        /// </summary>
        public byte IncomingProtocol { get; set; }

        /// <summary>
        /// 12 Gets or sets the Incoming port
        /// </summary>
        public int IncomingPort { get; set; }

        /// <summary>
        /// 13 Gets or sets the outgoing port
        /// </summary>
        public int OutgoingPort { get; set; }

        /// <summary>
        /// 14 Gets/Sets the remove from server
        /// </summary>
        public bool RemoveFromServer { get; set; }

        /// <summary>
        /// 15 Gets or sets the encryption value
        /// </summary>
        public byte Encryption { get; set; }

        /// <summary>
        /// 16 Gets or sets the download from values
        /// </summary>
        public DateTime? DownloadFrom { get; set; }

        /// <summary>
        /// 17 Gets or sets the outgoing client id
        /// </summary>
        public Guid? OutgoingClientId { get; set; }

        /// <summary>
        /// 18 Gets or sets the outgoing instance id
        /// </summary>
        public Guid? OutgoingInstanceId { get; set; }

        /// <summary>
        /// 19 Gets or sets the outgoing user id
        /// </summary>
        public Guid? OutgoingUserId { get; set; }

        /// <summary>
        /// 20 Gets or sets the outgoing certificate
        /// </summary>
        public string? OutgoingCertificateThumbprint { get; set; }
    }
}
