/*
 * Holds one mail account's settings: incoming and outgoing servers, ports, account names,
 * passwords, encryption and protocol codes, sender name and address, a download-from point,
 * certificate thumbprints and GUID ids, and an optional footer. Both passwords carry
 * DataType.Password, which only marks them for masked display by frameworks that read data
 * annotations; the values are ordinary strings.
 */
using System.ComponentModel.DataAnnotations;
using RENBEBEX.BOL.Domain.Enums.Emails;

namespace RENBEBEX.BOL.Domain.Emails;

public class AccountSettings
{
    public bool RemoveFromServer { get; set; }
    public EmailAuthentication? OutgoingAuthentication { get; set; }

    public EmailAuthentication? IncomingAuthentication { get; set; }

    public int IncomingPort { get; set; }

    public int OutgoingPort { get; set; }

    public string? OutgoingAccountName { get; set; }
    public string? IncomingAccountName { get; set; }

    [DataType(global::System.ComponentModel.DataAnnotations.DataType.Password)]
    public string? OutgoingPassword { get; set; }

    [DataType(global::System.ComponentModel.DataAnnotations.DataType.Password)]
    public string? IncomingPassword { get; set; }

    public string? OutgoingFromName { get; set; }

    public string? OutgoingFromEmail { get; set; }

    public string? IncomingServer { get; set; }

    public string? SMTPServer { get; set; }

    /// <summary>
    /// Encryption and protocol are raw byte codes whose meaning is not defined in this class.
    /// </summary>
    public byte OutgoingEncryption { get; set; }

    public byte IncomingEncryption { get; set; }

    public byte IncomingProtocol { get; set; }

    public DateTimeOffset? DownloadFrom { get; set; }
    
    public string? CertificateThumbprint { get; set; }

    public Guid? ClientId { get; set; }

    public Guid? InstanceId { get; set; }

    public Guid? UserId { get; set; }

    public bool SecureCertificateAccess { get; set; }

    public string? OutgoingCertificateThumbprint { get; set; }

    public Guid? OutgoingClientId { get; set; }
   
    public Guid? OutgoingInstanceId { get; set; }
   
    public Guid? OutgoingUserId { get; set; }
    
    public string? Footer { get; set; }
}
