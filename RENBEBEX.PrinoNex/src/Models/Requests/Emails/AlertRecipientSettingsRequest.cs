/*
 * Carries how replies to an alert are handled: a sender response mode plus three lists of
 * id-and-name pairs for responding to and notifying recipients.
 */
using RENBEBEX.BOL.Domain.Enums.Emails;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Requests.Emails
{
    public class AlertRecipientSettingsRequest
    {
        /// <summary>
        /// Starts as SenderResponseMode.None rather than the enum's default value.
        /// </summary>
        public SenderResponseMode SenderResponseMode { get; set; } = SenderResponseMode.None;
        /// <summary>
        /// The three lists are get-only and start empty, so they are never null.
        /// </summary>
        public ICollection<KeyValuePair<int, string>> OnlyRespondTo { get; } = new List<KeyValuePair<int, string>>();
        public ICollection<KeyValuePair<int, string>> AlwaysNotify { get; } = new List<KeyValuePair<int, string>>();
        public ICollection<KeyValuePair<int, string>> NotifyOnIssue { get; } = new List<KeyValuePair<int, string>>();
    }
}
