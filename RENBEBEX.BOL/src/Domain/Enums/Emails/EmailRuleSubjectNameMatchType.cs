/*
 * How an email rule matches a subject: exactly, or by containing text.
 */
namespace RENBEBEX.BOL.Domain.Enums.Emails;

public enum EmailRuleSubjectNameMatchType
{
    None = 0,
    Is = 1,
    Contains = 2
}
