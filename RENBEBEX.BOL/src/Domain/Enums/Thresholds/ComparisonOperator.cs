/*
 * Threshold comparisons; Outside and Between each have exclusive and inclusive forms.
 */
namespace RENBEBEX.BOL.Domain.Enums.Thresholds;

public enum ComparisonOperator
{
    Outside,
    OutsideInclusive,
    Between,
    BetweenInclusive,
    GreaterThan,
    LessThan,
    GreaterOrEqual,
    LessOrEqual,
    Equal,
    NotEqual
}
