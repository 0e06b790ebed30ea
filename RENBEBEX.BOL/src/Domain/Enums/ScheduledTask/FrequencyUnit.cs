/*
 * Scheduled task frequency units, numbered 1 for minutes up to 6 for years.
 */
namespace RENBEBEX.BOL.Domain.Enums.ScheduledTask
{
    public enum FrequencyUnit
    {
        Minutes = 1
        , Hours = 2
        , Days = 3
        , Weeks = 4
        , Months = 5
        , Years = 6
    }
}
