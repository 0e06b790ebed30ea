/*
 * Filter tests on a value, including ranges and list membership.
 */
namespace RENBEBEX.BOL.Domain.Enums.Thresholds;

public enum FilterConstraint
{
    Equals,
    NotEquals,
    GreaterThan,
    LessThan,
    Between,
    Outside,
    InList,
    NotInList
}
