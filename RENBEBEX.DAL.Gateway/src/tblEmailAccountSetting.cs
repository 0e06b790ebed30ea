/*
 * Entity holding one mail account's outgoing SMTP and incoming server settings side by side:
 * credentials, ports, encryption choices, several optional Guids and a certificate thumbprint.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using Microsoft.EntityFrameworkCore;

namespace RENBEBEX.DAL.Gateway
{
    public class tblEmailAccountSetting
    {
        [Key]
        public int lEmailAccountSettingsID { get; set; }

        [StringLength(50)]
        public string? sSettingsLocation { get; set; }

        [StringLength(100)]
        public string? sAccountName { get; set; }

        [StringLength(200)]
        public string? sPassword { get; set; }

        [StringLength(100)]
        public string? sAgentName { get; set; }

        [StringLength(200)]
        public string? sSMTPServer { get; set; }

        [StringLength(3000)]
        public string? sFooter { get; set; }

        [StringLength(1000)]
        public string? sEmailAddress { get; set; }

        public int? lAuthentication { get; set; }

        [StringLength(200)]
        public string? sIncomingServer { get; set; }

        /// <summary>
        /// Matches the key name of tblIncomingProtocol, so EF Core can pair it with the
        /// tblIncomingProtocol navigation; being non-nullable, that link is required.
        /// </summary>
        public byte yIncomingProtocol { get; set; }

        /// <summary>
        /// Plain ints with no range check here, so ports must be kept within 0–65535 by whoever
        /// sets them.
        /// </summary>
        public int lIncomingPort { get; set; }

        public int lOutgoingPort { get; set; }

        public Boolean bRemoveFromServer { get; set; }

        /// <summary>
        /// Pairs the same way with tblEmailEncryptionType, whose key is also named yEncryption.
        /// </summary>
        public byte yEncryption { get; set; }

        public DateTimeOffset? dtDownloadFrom { get; set; }

        /// <summary>
        /// Has no navigation, so nothing in this model ties it to tblEmailEncryptionType.
        /// </summary>
        public byte yIncomingEncryption { get; set; }

        [StringLength(100)]
        public string? sIncomingAccountName { get; set; }

        [StringLength(200)]
        public string? sIncomingPassword { get; set; }

        public int? lIncomingAuthentication { get; set; }

        public Guid? gClientId { get; set; }

        public Guid? gInstanceId { get; set; }

        [StringLength(50)]
        public string? sCertificateThumbprint { get; set; }

        public Guid? gUserId { get; set; }

        public Boolean bSecureCertificateAccess { get; set; }


        public virtual tblEmailEncryptionType? tblEmailEncryptionType { get; set; }

        public virtual tblIncomingProtocol? tblIncomingProtocol { get; set; }

    }
}
