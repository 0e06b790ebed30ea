/*
 * Calendar months numbered 1–12 like DateTime.Month, with None as 0.
 */
namespace RENBEBEX.BOL.Domain.Enums.Calendar;

public enum Month
{
    None = 0,
    January = 1,
    February = 2,
    March = 3,
    April = 4,
    May = 5,
    June = 6,
    July = 7,
    August = 8,
    September = 9,
    October = 10,
    November = 11,
    December = 12
}
