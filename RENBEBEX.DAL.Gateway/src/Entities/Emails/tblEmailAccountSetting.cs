using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;

namespace RENBEBEX.DAL.Gateway.Entities.Emails;

/// <summary>
/// Sends emails for sending reports and password resetting emails, email address can be changed in Administrator > Settings > Email.
/// </summary>
public class tblEmailAccountSetting
{
    /// <summary>
    /// There may be more than one settings row. sSettingsLocation tells them apart.
    /// </summary>
    [Key]
    public int lEmailAccountSettingsID { get; set; }

    /// <summary>
    /// Required, even though no Required attribute is present, because the property is not
    /// nullable.
    /// </summary>
    [StringLength(50)]
    public string sSettingsLocation { get; set; } = null!;

    [StringLength(100)]
    public string? sAccountName { get; set; }

    /// <summary>
    /// Stored as text with a limit of 200 characters.
    /// </summary>
    [StringLength(200)]
    public string? sPassword { get; set; }

    [StringLength(100)]
    public string? sAgentName { get; set; }

    [StringLength(200)]
    public string? sSMTPServer { get; set; }

    /// <summary>
    /// In HTML format.
    /// </summary>
    [StringLength(3000)]
    public string? sFooter { get; set; }

    /// <summary>
    /// Up to 1000 characters, which allows more than one address to be held.
    /// </summary>
    [StringLength(1000)]
    public string? sEmailAddress { get; set; }

    /// <summary>
    /// Matches our <b>EmailAuthenticationEnum</b> enum.
    /// </summary>
    public int? lAuthentication { get; set; }

    /// <summary>
    /// The POP3 address.
    /// </summary>
    [StringLength(200)]
    public string? sIncomingServer { get; set; }

    /// <summary>
    /// Matches our <b>EmailIncomingProtocolEnum</b> enum.
    /// </summary>
    public byte yIncomingProtocol { get; set; }

    /// <summary>
    /// POP3 port number.
    /// </summary>
    public int lIncomingPort { get; set; }

    /// <summary>
    /// SMTP port number.
    /// </summary>
    public int lOutgoingPort { get; set; }

    /// <summary>
    /// Whether downloaded messages are removed from the incoming server.
    /// </summary>
    public bool bRemoveFromServer { get; set; }

    /// <summary>
    /// Matches our <b>EmailEncryptionEnum</b> enum.
    /// </summary>
    public byte yEncryption { get; set; }

    /// <summary>
    /// Which date to download POP3 email from:
    /// - NULL is download all POP3 email
    /// - Date is date to download POP3 email from, usually 7 days ago (1 week).
    /// </summary>
    public DateTimeOffset? dtDownloadFrom { get; set; }

    /// <summary>
    /// Matches our <b>EmailEncryptionEnum</b> enum.
    /// </summary>
    public byte yIncomingEncryption { get; set; }

    /// <summary>
    /// Incoming/POP3 email username.
    /// </summary>
    [StringLength(100)]
    public string? sIncomingAccountName { get; set; }

    /// <summary>
    /// Incoming/POP3 email password.
    /// </summary>
    [StringLength(200)]
    public string? sIncomingPassword { get; set; }

    /// <summary>
    /// Incoming/POP3 authentication method, matches our <b>EmailAuthenticationEnum</b> enum.
    /// </summary>
    public int? lIncomingAuthentication { get; set; }

    /// <summary>
    /// The Azure AD client ID.
    /// </summary>
    public Guid? gClientId { get; set; }

    /// <summary>
    /// The Exchange OAuth instance ID.
    /// </summary>
    public Guid? gInstanceId { get; set; }

    /// <summary>
    /// The Exchange OAuth Certificate Thumbprint
    /// </summary>
    [StringLength(50)]
    public string? sCertificateThumbprint { get; set; }

    /// <summary>
    /// The User ID for accessing the mailbox of the specified <b>sEmailAddress</b>.
    /// </summary>
    public Guid? gUserId { get; set; }

    /// <summary>
    /// Enables the use of the certificate store to get the certificate.
    /// </summary>
    public bool bSecureCertificateAccess { get; set; }


    /// <summary>
    /// These outgoing OAuth fields are the sending-side counterparts of gClientId, gInstanceId,
    /// sCertificateThumbprint and gUserId, which are used for the incoming side.
    /// </summary>
    public Guid? uOutgoingClientId { get; set; }

    public Guid? uOutgoingInstanceId { get; set; }

    /// <summary>
    /// Limited to 50 characters, the same limit as sCertificateThumbprint.
    /// </summary>
    [StringLength(50)]
    public string? sOutgoingCertificateThumbprint { get; set; }

    /// <summary>
    /// The user whose mailbox sends the outgoing mail.
    /// </summary>
    public Guid? uOutgoingUserId { get; set; }
}
