/*
 * Calendar states with explicit values, declared out of numeric order: Inprogress is 2.
 */
namespace RENBEBEX.BOL.Domain.Enums.Calendar;

public enum CalendarStatus
{
    Open = 1,
    Closed = 3,
    Inprogress = 2
}
