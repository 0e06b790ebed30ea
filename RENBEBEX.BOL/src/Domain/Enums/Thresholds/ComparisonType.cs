/*
 * What a threshold compares against, from a fixed grid to a fixed list.
 */
namespace RENBEBEX.BOL.Domain.Enums.Thresholds;

public enum ComparisonType
{
    FixedGrid,
    Variable,
    Calculation,
    Aggregate,
    TranslationGrid,
    DetectableValue,
    CustomCalculation,
    FixedList
}
