/*
 * Task repeat units from Minutes 1 to Years 6, with no zero member.
 */
namespace RENBEBEX.BOL.Domain.Enums.ScheduledTasks;

public enum FrequencyUnit
{
    Minutes = 1,
    Hours = 2,
    Days = 3,
    Weeks = 4,
    Months = 5,
    Years = 6
}
