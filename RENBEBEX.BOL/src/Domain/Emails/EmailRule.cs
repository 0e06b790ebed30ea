/*
 * Describes a rule for incoming email tied to an importer and a database: subject and body text,
 * sender and file type lists as id-name pairs, and the subject or name match type. Name is a
 * required member, so every object initialiser must set it.
 */
using RENBEBEX.BOL.Domain.Enums.Emails;

namespace RENBEBEX.BOL.Domain.Emails;

public class EmailRule
{
    public int Id { get; set; }
    public required string Name { get; set; }
    public DateTime? UpdatedDate { get; set; }
    public Guid? UpdatedUserID { get; set; }
    public string? UpdatedUserName { get; set; }
    public string? Subject { get; set; }
    public string? BodyText { get; set; }
    public int DatabaseId { get; set; }
    public ICollection<KeyValuePair<int, string>> Senders { get; } = [];
    public ICollection<KeyValuePair<int, string>> FileTypes { get; } = [];
    public int ImporterId { get; set; }
    public EmailRuleSubjectNameMatchType EmailRuleSubjectNameMatchType { get; set; }
    public bool IsDeleted { get; set; }
    public bool DatabaseExists { get; set; }
}
