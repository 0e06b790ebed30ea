/*
 * Scheduled task content: reminder text, automated report or export, numbered from 1.
 */
namespace RENBEBEX.BOL.Domain.Enums.ScheduledTask
{
    public enum ContentType
    {
        ReminderText = 1
        , AutomatedReport = 2
        , AutomatedExport = 3
    }
}
