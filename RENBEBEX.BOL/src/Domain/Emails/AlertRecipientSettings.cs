/*
 * Holds a sender response mode, None by default, and three get-only lists of id and name pairs,
 * OnlyRespondTo, AlwaysNotify and NotifyOnIssue, each starting empty.
 */
using RENBEBEX.BOL.Domain.Enums.Emails;

namespace RENBEBEX.BOL.Domain.Emails;

public class AlertRecipientSettings
{
    public SenderResponseMode SenderResponseMode { get; set; } = SenderResponseMode.None;
    public ICollection<KeyValuePair<int, string>> OnlyRespondTo { get; } = [];
    public ICollection<KeyValuePair<int, string>> AlwaysNotify { get; } = [];
    public ICollection<KeyValuePair<int, string>> NotifyOnIssue { get; } = [];
}
