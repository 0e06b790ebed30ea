/*
 * Aggregation cycles with implicit values, Always 0 through Hour 4.
 */
namespace RENBEBEX.BOL.Domain.Enums.Calculations;

public enum AggregateCycle
{
    Always,
    Fixed,
    Month,
    Day,
    Hour,
}
