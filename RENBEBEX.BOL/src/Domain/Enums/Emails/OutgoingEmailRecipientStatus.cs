namespace RENBEBEX.BOL.Domain.Enums.Emails;

/// <summary>
/// Status byte of an outgoing e-mail recipient. The value is the one the e-mail sender (RENBEBEX.MP5Email,
/// EmailRecipientStatus) writes for a recipient it could not send to.
/// </summary>
public enum OutgoingEmailRecipientStatus
{
    Failed = 2
}
