/*
 * Describes one email rule: its name, last update details, the subject and body text, the database
 * and importer ids, how the subject is matched, and its status. Name is required in every object
 * initializer. Senders and FileTypes start empty and are filled by adding id and name pairs.
 */
using RENBEBEX.BOL.Domain.Enums.Emails;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;

namespace RENBEBEX.PrinoNex.Models.Responses.Emails
{
    public class EmailRuleResponse
    {
        public int Id { get; set; }

        public required string Name { get; set; }

        public DateTime? UpdatedDate { get; set; }

        public Guid? UpdatedUserID { get; set; }

        public string? UpdatedUserName { get; set; }

        public string Subject { get; set; }

        public string BodyText { get; set; }

        public int DatabaseId { get; set; }

        public int ImporterId { get; set; }

        public EmailRuleSubjectNameMatchType EmailRuleSubjectNameMatchType { get; set; }

        public ICollection<KeyValuePair<int, string>> Senders { get; } = new List<KeyValuePair<int, string>>();

        public ICollection<KeyValuePair<int, string>> FileTypes { get; } = new List<KeyValuePair<int, string>>();

        public StatusState Status { get; set; }
    }
}
