/*
 * Which task record date a filter uses; Due is 0 and so the default.
 */
namespace RENBEBEX.BOL.Domain.Enums.ScheduledTasks;

public enum TaskRecordDateFilterOption
{
    Due,
    Planned,
    Actual,
    Completed
}
