/*
 * Period a seasonal graph cycles over: day, weekday, month, week or year.
 */
namespace RENBEBEX.BOL.Domain.Enums.Graphing;

public enum SeasonalPeriod
{
    Day,
    Weekday,
    Month,
    Weekly,
    Year
}
