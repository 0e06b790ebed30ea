namespace RENBEBEX.BOL.Domain.Enums.Importing;

/// <summary>
/// Date format of values in the file.
/// </summary>
public enum ImporterDateFormat
{
    /// <summary>
    /// Unknown is zero, so an unset format reads as Unknown.
    /// </summary>
    Unknown = 0,
    DayMonthYear = 1,
    MonthDayYear = 2,
    YearMonthDay = 3
}
