using RENBEBEX.BOL.Domain.Enums.Emails;
using RENBEBEX.BOL.Domain.Enums.Objects;

namespace RENBEBEX.BOL.Domain.Emails;

/// <summary>
/// Represents an outgoing email for the purpose of informing an alert recipient of some system occurrence.
/// </summary>
public class AlertRecipientLogItem
{
    /// <summary>
    /// Log entry for an alert e-mail that has been sent.
    /// </summary>
    public int Id { get; set; }
    public ObjectType ObjectType { get; set; }
    public int ObjectId { get; set; }
    public DateTime CreatedOn { get; set; }
    /// <summary>
    /// Required, so every entry must be given recipients and a subject.
    /// </summary>
    public required string Recipients { get; set; }
    public required string Subject { get; set; }
    public EmailStatus Status { get; set; }
}
