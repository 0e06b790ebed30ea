/*
 * Carries an email rule: its name, subject, body text, database and importer, the senders and file
 * types it covers, and how the subject is matched.
 */
using RENBEBEX.BOL.Domain.Enums.Emails;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Requests.Emails
{
    public class EmailRuleRequest
    {
        public int Id { get; set; }

        /// <summary>
        /// Required, so the compiler demands Name in every object initializer.
        /// </summary>
        public required string Name { get; set; }

        public string Subject { get; set; }

        public string BodyText { get; set; }

        public int DatabaseId { get; set; }

        public int ImporterId { get; set; }

        /// <summary>
        /// Both lists are get-only and start empty, holding id and name pairs.
        /// </summary>
        public ICollection<KeyValuePair<int, string>> Senders { get; } = new List<KeyValuePair<int, string>>();

        public ICollection<KeyValuePair<int, string>> FileTypes { get; } = new List<KeyValuePair<int, string>>();

        /// <summary>
        /// Left unset, this holds its enum's default (zero) value.
        /// </summary>
        public EmailRuleSubjectNameMatchType EmailRuleSubjectNameMatchType { get; set; }
    }
}
