/*
 * Holds recipient settings: a sender response mode, which defaults to Always when not assigned,
 * and three lists of id and name pairs, each created empty and filled by adding rather than
 * replacing.
 */
using RENBEBEX.BOL.Domain.Enums.Emails;

namespace RENBEBEX.PrinoNex.Models.Responses.Emails
{
    public class AlertRecipientSettingsResponse
    {
        public SenderResponseMode SenderResponseMode { get; set; } = SenderResponseMode.Always;

        public ICollection<KeyValuePair<int, string>> OnlyRespondTo { get; } = new List<KeyValuePair<int, string>>();

        public ICollection<KeyValuePair<int, string>> AlwaysNotify { get; } = new List<KeyValuePair<int, string>>();

        public ICollection<KeyValuePair<int, string>> NotifyOnIssue { get; } = new List<KeyValuePair<int, string>>();
    }
}
