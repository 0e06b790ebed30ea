/*
 * Reads, saves and deletes task records through DataDBContext procedures, each wrapped in
 * AsyncHelper.Async, with read results mapped to TaskRecord by AutoMapper. The calendar and
 * date-range reads pass the caller's user id, the role name for the context's database, the group
 * ids and the desktop user id along with the filters. The schedule and single-record reads and the
 * delete take no user details. Enum filter options are sent as their int values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Enums.ScheduledTasks;
using RENBEBEX.BOL.Domain.ScheduledTasks;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.ScheduledTasks;
using RENBEBEX.DAL.Results.ScheduledTasks;
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.TaskRecords;
using RENBEBEX.DAL.Enums;

namespace RENBEBEX.DAL.Repositories.ScheduledTasks
{
    public class TaskRecordRepository : BaseRepository, ITaskRecordRepository
    {
        private readonly IMapper _mapper;

        public TaskRecordRepository(Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext)
        {
            _mapper = mapper;
        }

        public Task<IEnumerable<TaskRecord>> ForSelectionCalendarAsync(bool trackedTasksOnly,
            int assignedContactId, int selectionId, DateTime fromDate,
            DateTime toDate, bool useDueDate, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                // Forwards the selection id and all filters unchanged. ForCalendarAsync calls this
                // same procedure with 0 in place of the selection id.
                var taskRecords =
                    Context.GetTaskRecordWithPredictedBySelection(selectionId, trackedTasksOnly,
                        assignedContactId, fromDate,
                        toDate, useDueDate, userPrincipalities.GetUserId(),
                        userPrincipalities.GetRole(Context.DatabaseId).RoleName,
                        userPrincipalities.GetUserGroupIds(), userPrincipalities.GetDesktopUserId());

                return _mapper.Map<IEnumerable<TaskRecord>>(taskRecords);
            });
        }

        public Task<IEnumerable<TaskRecord>> ForObligationCalendarAsync(bool trackedTasksOnly, int assignedContactId,
            int obligationId, DateTime fromDate, DateTime toDate, bool useDueDate, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                // Same argument list as the selection variant, but sent to a separate procedure
                // keyed by the obligation id.
                var taskRecords =
                    Context.GetTaskRecordWithPredictedByObligation(obligationId, trackedTasksOnly,
                        assignedContactId, fromDate,
                        toDate, useDueDate, userPrincipalities.GetUserId(),
                        userPrincipalities.GetRole(Context.DatabaseId).RoleName,
                        userPrincipalities.GetUserGroupIds(), userPrincipalities.GetDesktopUserId());

                return _mapper.Map<IEnumerable<TaskRecord>>(taskRecords);
            });
        }

        public Task<IEnumerable<TaskRecord>> ForCalendarAsync(bool trackedTasksOnly, int assignedContactId,
            DateTime fromDate, DateTime toDate, bool useDueDate, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                // Reuses the selection procedure with 0 as the selection id. Any change to that
                // procedure's arguments therefore affects both this method and
                // ForSelectionCalendarAsync.
                var taskRecords =
                    Context.GetTaskRecordWithPredictedBySelection(0, trackedTasksOnly, assignedContactId, fromDate,
                        toDate, useDueDate, userPrincipalities.GetUserId(),
                        userPrincipalities.GetRole(Context.DatabaseId).RoleName,
                        userPrincipalities.GetUserGroupIds(), userPrincipalities.GetDesktopUserId());

                return _mapper.Map<IEnumerable<TaskRecord>>(taskRecords);
            });
        }

        public Task<IEnumerable<TaskRecord>> GetAsync(TaskRecordDateFilterOption dateOption, DateTime? fromDate,
            DateTime? toDate, UserPrincipalities userPrincipalities, bool showTrackedTasksOnly)
        {
            return AsyncHelper.Async(() =>
            {
                // The enum is sent as its number, so renumbering TaskRecordDateFilterOption
                // members changes which filter the procedure receives.
                IEnumerable<TaskRecordByDateResult> taskRecords =
                    Context.TaskRecordByDateRange(
                        (int) dateOption, fromDate, toDate, userPrincipalities.GetUserId(),
                        userPrincipalities.GetRole(Context.DatabaseId).RoleName, userPrincipalities.GetUserGroupIds(),
                        userPrincipalities.GetDesktopUserId(), showTrackedTasksOnly);

                return _mapper.Map<IEnumerable<TaskRecord>>(taskRecords);
            });
        }

        public Task<TaskRecord> GetAsync(int taskRecordId)
        {
            return AsyncHelper.Async(() =>
            {
                // When no record has this id, null is passed to the mapper.
                var taskRecords = Context.usp_TaskRecord_Load(taskRecordId).FirstOrDefault();
                return _mapper.Map<TaskRecord>(taskRecords);
            });
        }

        public Task<IEnumerable<TaskRecord>> ForScheduledTaskAsync(
            int scheduledTaskId,
            DateTime? fromDate,
            DateTime? toDate,
            TaskRecordDateFilterOption dateFilterOption)
        {
            return AsyncHelper.Async(() =>
            {
                // Only the schedule id, the date bounds and the filter number are sent; no user
                // details are passed.
                var taskRecords = Context.GetTasksByScheduleId(scheduledTaskId, fromDate, toDate,
                    (int) dateFilterOption);
                return _mapper.Map<IEnumerable<TaskRecord>>(taskRecords);
            });
        }

        public Task UpdateAsync(TaskRecord taskRecord, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                // The same procedure saves the record identified by taskRecord.Id. The status is
                // narrowed to a nullable byte, so its value must fit 0–255. The updating desktop
                // user comes from the principal.
                Context.SaveOrUpdateTaskRecord(taskRecord.Id,
                    taskRecord.ScheduledTaskId, taskRecord.AssignedContactId, taskRecord.CompletedByContactId,
                    taskRecord.TaskRun, taskRecord.IntendedTaskRun, taskRecord.Comment, taskRecord.DueDate,
                    taskRecord.CompletedOn, taskRecord.Completed,
                    userPrincipalities.GetUpdateDesktopUserId(), (byte?) taskRecord.TaskStatusId,
                    taskRecord.StatusDetails, taskRecord.EmailId, taskRecord.HasTaskBeenEscalated);
            });
        }

        public Task DeleteAsync(int taskRecordId)
        {
            return AsyncHelper.Async(() =>
            {
                // Deletes by id alone, with no user details passed.
                Context.TaskRecordDelete(taskRecordId);
            });
        }
    }
}
