/*
 * What a scheduled task sends: reminder text, report or export, numbered from 1.
 */
namespace RENBEBEX.BOL.Domain.Enums.ScheduledTasks;

public enum DestinationContentType
{
    ReminderText = 1,
    AutomatedReport = 2,
    AutomatedExport = 3
}
