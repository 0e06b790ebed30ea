namespace RENBEBEX.BOL.Domain.Enums.Emails;

/// <summary>
///     List of different types of responses to the email sender.
/// </summary>
public enum ResponseToEmailSenderType
{
    /// <summary>No auto-response will be sent.</summary>
    None = 1,

    /// <summary>An automatic response will be always be sent to the sender.</summary>
    Always = 2,

    /// <summary>An automatic response will be sent to a whitelist of recipients only.</summary>
    Whitelist = 3
}
