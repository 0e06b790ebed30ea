/*
 * Schedule frequencies; Weekdays (6) and TwiceMonthly (7) are declared among smaller numbers.
 */
namespace RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;

public enum Frequency
{
    Daily = 0,
    Weekdays = 6,
    Weekly = 1,
    TwiceMonthly = 7,
    Monthly = 2,
    Quarterly = 3,
    Annually = 4,
    Custom = 5
}
