/*
 * Relative date ranges for a selection, explicit 0–14, with FixedDate as the 0 default and
 * AllDates last at 14.
 */
namespace RENBEBEX.BOL.Domain.Enums.Selections;

public enum DateOption
{
    FixedDate = 0,
    LastComplete = 1,
    Last = 2,
    Today = 3,
    Yesterday = 4,
    ThisWeek = 5,
    Last7Days = 6,
    LastWeek = 7,
    ThisMonth = 8,
    LastMonth = 9,
    ThisQuarter = 10,
    LastQuarter = 11,
    ThisYear = 12,
    LastYear = 13,
    AllDates = 14
}
