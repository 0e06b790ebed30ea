/*
 * Picks the current or the last date period.
 */
namespace RENBEBEX.BOL.Domain.Enums.Obligation
{
    public enum DatePeriodPlacement
    {
        Current,
        Last
    }
}
