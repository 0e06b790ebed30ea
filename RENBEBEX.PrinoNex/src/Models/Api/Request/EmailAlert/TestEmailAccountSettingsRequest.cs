/*
 * Bundles incoming and outgoing mail server settings with a SendToEmail address. Protocol and
 * encryption settings travel as raw bytes, authentication as nullable EmailAuthentication values,
 * and the three Guid ids are optional.
 */
using RENBEBEX.BOL.Domain.Enums.Emails;

namespace RENBEBEX.PrinoNex.Models.Api.Request.EmailAlert;

public class TestEmailAccountSettingsRequest
{
    public string SendToEmail { get; set; }

    public string IncomingAccountName { get; set; }
    public string IncomingPassword { get; set; }

    public string FromName { get; set; }
    public string SMTPServer { get; set; }
    public string FromEmail { get; set; }

    public EmailAuthentication? OutgoingAuthentication { get; set; }
    public EmailAuthentication? IncomingAuthentication { get; set; }

    public string IncomingServer { get; set; }
    /// <summary>
    /// Ports are plain ints, so an omitted port reads 0.
    /// </summary>
    public int IncomingPort { get; set; }

    public int OutgoingPort { get; set; }

    /// <summary>
    /// Raw byte codes; this type attaches no meaning or range check to them beyond the 0–255 limit
    /// of a byte.
    /// </summary>
    public byte OutgoingEncryption { get; set; }
    public byte IncomingEncryption { get; set; }
    public byte IncomingProtocol { get; set; }

    /// <summary>
    /// A plain bool that sits beside the separate outgoing account name and password fields below.
    /// </summary>
    public bool OutgoingSameAsIncoming { get; set; }
    public string OutgoingAccountName { get; set; }
    public string OutgoingPassword { get; set; }

    public string CertificateThumbprint { get; set; }
    /// <summary>
    /// Nullable Guids stay null when omitted rather than becoming Guid.Empty.
    /// </summary>
    public Guid? ClientId { get; set; }
    public Guid? InstanceId { get; set; }
    public Guid? UserId { get; set; }
}
