/*
 * Holds one email account's settings: account, agent and address strings, SMTP and incoming
 * servers with their ports, protocol, encryption and authentication codes, a removal flag, a
 * download start date, outgoing Guid identifiers and a certificate thumbprint. The strings,
 * download date and Guids are nullable and start null. The ports and codes are non-nullable, so
 * they read as zero when unset.
 */
namespace RENBEBEX.DAL.Results.Emails;

public class EmailAccountSettingsResult
{
    public int lEmailAccountSettingsId { get; set; }
    public string? sSettingsLocation { get; set; }
    public string? sAccountName { get; set; }
    public string? sPassword { get; set; }
    public string? sAgentName { get; set; }
    public string? sSMTPServer { get; set; }
    public string? sFooter { get; set; }
    public string? sEmailAddress { get; set; }
    public int lAuthentication { get; set; }
    public string? sIncomingServer { get; set; }
    /// <summary>
    /// Declared as byte, so only 0 to 255 fit.
    /// </summary>
    public byte yIncomingProtocol { get; set; }
    public int lIncomingPort { get; set; }
    public int lOutgoingPort { get; set; }
    public bool bRemoveFromServer { get; set; }
    public byte yEncryption { get; set; }
    public DateTime? dtDownloadFrom { get; set; }
    public Guid? uOutgoingClientId { get; set; }
    public Guid? uOutgoingInstanceId { get; set; }
    public Guid? uOutgoingUserId { get; set; }
    public string? sOutgoingCertificateThumbprint { get; set; }
}
