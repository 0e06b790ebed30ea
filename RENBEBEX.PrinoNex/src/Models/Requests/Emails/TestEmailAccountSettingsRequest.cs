/*
 * Carries incoming and outgoing mail account settings for a test send to SendToEmail: servers,
 * ports, encryption and protocol codes, account names and passwords, and optional certificate
 * thumbprints and client, instance and user ids for each direction.
 */
using RENBEBEX.BOL.Domain.Enums.Emails;
using System;

namespace RENBEBEX.PrinoNex.Models.Requests.Emails
{
    public class TestEmailAccountSettingsRequest
    {
        public string SendToEmail { get; set; }

        public string IncomingAccountName { get; set; }

        public string IncomingPassword { get; set; }

        public string FromName { get; set; }

        public string SMTPServer { get; set; }

        public string FromEmail { get; set; }

        /// <summary>
        /// Both authentication settings are nullable enums, so null is distinct from their zero
        /// member.
        /// </summary>
        public EmailAuthentication? OutgoingAuthentication { get; set; }

        public EmailAuthentication? IncomingAuthentication { get; set; }

        public string IncomingServer { get; set; }

        /// <summary>
        /// Ports are plain ints and read as zero when not sent.
        /// </summary>
        public int IncomingPort { get; set; }

        public int OutgoingPort { get; set; }

        /// <summary>
        /// Encryption and protocol are carried as raw byte codes rather than enums.
        /// </summary>
        public byte OutgoingEncryption { get; set; }

        public byte IncomingEncryption { get; set; }

        public byte IncomingProtocol { get; set; }

        /// <summary>
        /// False by default, so the outgoing account fields are read separately unless set.
        /// </summary>
        public bool OutgoingSameAsIncoming { get; set; }

        public string OutgoingAccountName { get; set; }

        public string OutgoingPassword { get; set; }

        /// <summary>
        /// Certificate and id fields for the incoming side; the Outgoing... fields below repeat
        /// them for the outgoing side.
        /// </summary>
        public string CertificateThumbprint { get; set; }

        public Guid? ClientId { get; set; }

        public Guid? InstanceId { get; set; }

        public Guid? UserId { get; set; }

        public string OutgoingCertificateThumbprint { get; set; }

        public Guid? OutgoingClientId { get; set; }

        public Guid? OutgoingInstanceId { get; set; }

        public Guid? OutgoingUserId { get; set; }
    }
}
