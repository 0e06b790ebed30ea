/*
 * Holds the outgoing mail account settings: server and port, sender names and address,
 * credentials, footer, and numeric authentication and encryption codes.
 */
using System.ComponentModel.DataAnnotations;

namespace RENBEBEX.PrinoNex.Models.Api.Request.Options
{
    public class EmailAccountOptionsRequest
    {
        public string AccountName { get; set; }
        public string Password { get; set; }
        public string AgentName { get; set; }
        public string SMTPServer { get; set; }
        public string Footer { get; set; }
        public string EmailAddress { get; set; }
        /// <summary>
        /// Model validation rejects authentication codes outside 0 to 3 inclusive; the encryption
        /// byte has no range check.
        /// </summary>
        [Range(0, 3)]
        public int Authentication { get; set; }
        public int OutgoingPort { get; set; }
        public byte Encryption { get; set; }
    }
}
