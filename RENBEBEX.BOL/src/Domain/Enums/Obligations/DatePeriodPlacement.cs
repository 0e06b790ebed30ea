/*
 * Whether a period is the current one (0) or the last (1).
 */
namespace RENBEBEX.BOL.Domain.Enums.Obligations;

public enum DatePeriodPlacement
{
    Current = 0,
    Last = 1
}
