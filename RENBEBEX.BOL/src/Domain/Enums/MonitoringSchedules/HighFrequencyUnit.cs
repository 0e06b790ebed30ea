/*
 * Time units from minutes to years, with None as 0.
 */
namespace RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;

public enum HighFrequencyUnit
{
    None,
    Minutes,
    Hours,
    Days,
    Weeks,
    Months,
    Years
}
