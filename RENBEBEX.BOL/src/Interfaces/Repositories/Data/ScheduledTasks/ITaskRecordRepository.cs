/*
 * Reads task records for calendars and for date-filtered lists, and updates or deletes single
 * records. The three calendar methods share trackedTasksOnly, assignedContactId, a required date
 * range and useDueDate. They differ only in whether they also take an obligation id, a selection
 * id, or neither.
 */
using RENBEBEX.BOL.Domain.Enums.ScheduledTasks;
using RENBEBEX.BOL.Domain.ScheduledTasks;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.ScheduledTasks;

public interface ITaskRecordRepository
{
    Task<IEnumerable<TaskRecord>> ForObligationCalendarAsync(bool trackedTasksOnly, int assignedContactId, int obligationId, DateTime fromDate, DateTime toDate, bool useDueDate, UserPrincipalities userPrincipalities);

    Task<IEnumerable<TaskRecord>> ForSelectionCalendarAsync(bool trackedTasksOnly, int assignedContactId, int selectionId, DateTime fromDate, DateTime toDate, bool useDueDate, UserPrincipalities userPrincipalities);

    Task<IEnumerable<TaskRecord>> ForCalendarAsync(bool trackedTasksOnly, int assignedContactId, DateTime fromDate, DateTime toDate, bool useDueDate, UserPrincipalities userPrincipalities);

    /// <summary>
    /// Here the dates are nullable and paired with a TaskRecordDateFilterOption, unlike the
    /// required dates of the calendar methods.
    /// </summary>
    Task<IEnumerable<TaskRecord>> GetAsync(TaskRecordDateFilterOption dateOption, DateTime? fromDate, DateTime? toDate, UserPrincipalities userPrincipalities, bool showTrackedTasksOnly);

    Task<TaskRecord> GetAsync(int taskRecordId);

    Task UpdateAsync(TaskRecord record, UserPrincipalities userPrincipalities);

    Task DeleteAsync(int taskRecordId);

    /// <summary>
    /// Uses the same nullable dates and filter option for a single scheduled task, without user
    /// principalities.
    /// </summary>
    Task<IEnumerable<TaskRecord>> ForScheduledTaskAsync(int scheduledTaskId, DateTime? fromDate, DateTime? toDate, TaskRecordDateFilterOption dateFilterOption);
}
