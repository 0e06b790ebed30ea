/*
 * How an occurrence date shifts: unchanged, fixed day or weekday, or nth weekday.
 */
namespace RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;

public enum FrequencyOffset
{
    Unchanged,
    FixedDayOrDayOfWeek,
    NthWeekday
}
