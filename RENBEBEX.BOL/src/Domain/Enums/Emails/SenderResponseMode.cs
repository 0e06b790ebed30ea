namespace RENBEBEX.BOL.Domain.Enums.Emails;

/// <summary>
/// Numbering starts at 1, so zero is not a defined mode and a default value matches no member.
/// </summary>
public enum SenderResponseMode
{
    None = 1,
    Always,
    OnlySenders,

    // The names the service (RENBEBEX.MPService) reads the option under.
    NoResponse = None,
    ReplyToSender = Always,
    NotifyIfOnList = OnlySenders,
    // The names the gateway and data repositories use; stored values unknown, numbered after the existing ones.
    Disabled = OnlySenders + 1
}
