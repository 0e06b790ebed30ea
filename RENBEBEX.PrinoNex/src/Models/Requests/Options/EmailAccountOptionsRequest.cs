/*
 * Carries outgoing mail account settings in two shapes, one for saving and one for a test send.
 * EmailAccountOptionsTestRequest repeats every property of EmailAccountOptionsRequest and adds
 * SendToEmail; the two types share no base, so a setting added to one must be added to the other
 * by hand. No string has a default, so each is null unless sent.
 */
using System;

namespace RENBEBEX.PrinoNex.Models.Requests.Options
{
    public class EmailAccountOptionsRequest
    {
        public string AccountName { get; set; }

        public string Password { get; set; }
        
        public string AgentName { get; set; }

        public string SMTPServer { get; set; }

        public string Footer { get; set; }

        public string EmailAddress { get; set; }

        public int Authentication { get; set; }

        public int OutgoingPort { get; set; }

        public byte Encryption { get; set; }

        /// <summary>
        /// The three ids are nullable, so a missing id can be told apart from any set value.
        /// </summary>
        public Guid? OutgoingClientId { get; set; }

        public Guid? OutgoingInstanceId { get; set; }

        public Guid? OutgoingUserId { get; set; }

        public string OutgoingCertificateThumbprint { get; set; }
    }

    public class EmailAccountOptionsTestRequest
    {
        public string AccountName { get; set; }

        public string Password { get; set; }

        public string AgentName { get; set; }

        public string SMTPServer { get; set; }

        public string Footer { get; set; }

        public string EmailAddress { get; set; }

        public int Authentication { get; set; }

        public int OutgoingPort { get; set; }

        public byte Encryption { get; set; }

        /// <summary>
        /// The only member not found in EmailAccountOptionsRequest.
        /// </summary>
        public string SendToEmail { get; set; }

        public Guid? OutgoingClientId { get; set; }

        public Guid? OutgoingInstanceId { get; set; }

        public Guid? OutgoingUserId { get; set; }

        public string OutgoingCertificateThumbprint { get; set; }
    }
}
