/*
 * Date selection choices numbered implicitly from FixedDate 0 to AllDates 14, so inserting a
 * member shifts every later value.
 */
namespace RENBEBEX.BOL.Domain.Enums.Selection
{
    public enum DateOption
    {
        FixedDate,
        LastComplete,
        Last,
        Today,
        Yesterday,
        ThisWeek,
        Last7Days,
        LastWeek,
        ThisMonth,
        LastMonth,
        ThisQuarter,
        LastQuarter,
        ThisYear,
        LastYear,
        AllDates
    }
}
