namespace RENBEBEX.BOL.Domain.Enums.Calendar;

/// <summary>
/// Monday is 1 and Sunday 7, unlike global::System.DayOfWeek, where Sunday is 0; convert rather than cast.
/// </summary>
public enum Day
{
    None = 0,
    Monday = 1,
    Tuesday = 2,
    Wednesday = 3,
    Thursday = 4,
    Friday = 5,
    Saturday = 6,
    Sunday = 7
}
