/*
 * Text match rules: prefix, suffix, contains, exact, or an SQL LIKE pattern.
 */
namespace RENBEBEX.BOL.Domain.Enums.MatchRule;

public enum RuleType
{
    BeginsWith,
    EndsWith,
    Contains,
    IsExactly,
    SqlLike
}
