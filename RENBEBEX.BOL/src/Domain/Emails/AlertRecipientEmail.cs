using System.Net.Mail;
using RENBEBEX.BOL.Domain.Enums.Emails;

namespace RENBEBEX.BOL.Domain.Emails;

/// <summary>
/// Represents a determined Outgoing Email that can be used to shape outgoing email.
/// </summary>
public class AlertRecipientEmail : OutgoingEmail
{
}
