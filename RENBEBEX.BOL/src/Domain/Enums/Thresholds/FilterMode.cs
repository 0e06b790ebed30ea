/*
 * Source a threshold filter reads: none, variable, calculation, aggregate or grid.
 */
namespace RENBEBEX.BOL.Domain.Enums.Thresholds;

public enum FilterMode
{
    None,
    Variable,
    Calculation,
    Aggregate,
    TranslationGrid
}
