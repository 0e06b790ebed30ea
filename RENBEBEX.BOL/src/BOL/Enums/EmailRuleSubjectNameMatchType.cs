/*
 * Match modes stored on an email rule; numbering starts at 1, so Contains is 2.
 */
namespace BOL.Enums;

public enum EmailRuleSubjectNameMatchType
{
    Is = 1,
    Contains
}
