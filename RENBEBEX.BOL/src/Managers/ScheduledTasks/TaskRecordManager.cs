/*
 * Serves and maintains the records produced by scheduled tasks. Reading the records for one
 * schedule enriches each record with the task's comment, a calendar status code, a flag for
 * obligation-condition associations, and its documents. Updates replace a record's document links
 * as a whole, and deletions remove the record; each is followed by an object-log entry. The
 * cross-schedule query passes straight to the repository.
 */
using RENBEBEX.BOL.Domain.Documents;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.ScheduledTasks;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.ScheduledTasks;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Documents;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Objects;
using RENBEBEX.BOL.Interfaces.Repositories.Data.ScheduledTasks;
using RENBEBEX.BOL.Services.Calendars;

using System.Threading.Tasks;

namespace RENBEBEX.BOL.Managers.ScheduledTasks
{
    public class TaskRecordManager : ITaskRecordManager
    {
        private readonly ITaskRecordRepository _taskRecordRepository;
        private readonly IScheduledTaskRepository _scheduledTaskRepository;
        private readonly IDocumentRepository _documentRepository;
        private readonly IObjectLogRepository _objectLogRepository;

        public TaskRecordManager(
            ITaskRecordRepository taskRecordRepository,
            IScheduledTaskRepository scheduledTaskRepository,
            IDocumentRepository documentRepository,
            IObjectLogRepository objectLogRepository)
        {
            _taskRecordRepository = taskRecordRepository;
            _scheduledTaskRepository = scheduledTaskRepository;
            _documentRepository = documentRepository;
            _objectLogRepository = objectLogRepository;
        }

        public async Task<IEnumerable<TaskRecord>> GetForScheduleAsync(int scheduledTaskId, DateTime? fromDate, DateTime? toDate, Domain.Enums.ScheduledTasks.TaskRecordDateFilterOption dateFilterOption, UserPrincipalities userPrincipalities)
        {
            var taskRecords = await _taskRecordRepository.ForScheduledTaskAsync(scheduledTaskId, fromDate, toDate, dateFilterOption).ConfigureAwait(false);
            // The scheduled task and its obligation associations are fetched once, before the
            // loop, and shared by every record. With 10 records there are still only these two
            // lookups, but there are 10 document queries.
            var scheduledTask = await _scheduledTaskRepository.GetAsync(scheduledTaskId).ConfigureAwait(false);

            var obligationConditionAssociations = await _scheduledTaskRepository.GetScheduledTaskObligationConditionAssociationsAsync(userPrincipalities, scheduledTaskId).ConfigureAwait(false);
            var hasAssociatedObligationConditions = obligationConditionAssociations.Any();

            foreach (var taskRecord in taskRecords)
            {
                // Every record gets the same Details text and association flag. The status code
                // comes from CalendarEventStatusService, computed from that individual record.
                taskRecord.Details = scheduledTask.Comment;
                taskRecord.EventStatusCode = CalendarEventStatusService.GetStatusCode(taskRecord);
                taskRecord.HasAssociatedObligationConditions = hasAssociatedObligationConditions;
                taskRecord.Documents = await _documentRepository.GetByIdAndTypeAsync(taskRecord.Id, ObjectType.TaskRecord).ConfigureAwait(false);
            }

            return taskRecords;
        }

        public Task<IEnumerable<TaskRecord>> GetAsync(
            Domain.Enums.ScheduledTasks.TaskRecordDateFilterOption dateOption,
            DateTime? fromDate,
            DateTime? toDate,
            UserPrincipalities userPrincipalities,
            bool showTrackedTasksOnly)
        {
            return _taskRecordRepository.GetAsync(dateOption, fromDate, toDate, userPrincipalities, showTrackedTasksOnly);
        }

        public async Task UpdateAsync(TaskRecord taskRecord, IEnumerable<int> documentIds, UserPrincipalities userPrincipalities)
        {
            // Links are replaced, not merged. The record is saved first, then all existing
            // TaskRecord document associations are removed, then each id in documentIds is linked
            // in turn. An empty sequence therefore leaves the record with no documents. Changed is
            // logged last.
            await _taskRecordRepository.UpdateAsync(taskRecord, userPrincipalities).ConfigureAwait(false);
            await _documentRepository.RemoveAllAsync(taskRecord.Id, ObjectType.TaskRecord).ConfigureAwait(false);

            foreach (var documentId in documentIds)
            {
                await _documentRepository.AssociateAsync(documentId, taskRecord.Id, ObjectType.TaskRecord).ConfigureAwait(false);
            }

            await _objectLogRepository.AddAsync(ObjectType.TaskRecord, taskRecord.Id, Domain.Enums.Objects.LogEntryType.Changed, userPrincipalities).ConfigureAwait(false);
        }

        public async Task DeleteAsync(int taskRecordId, UserPrincipalities userPrincipalities)
        {
            // The delete call takes no user context; the user is recorded only on the Deleted log
            // entry written afterwards.
            await _taskRecordRepository.DeleteAsync(taskRecordId).ConfigureAwait(false);
            await _objectLogRepository.AddAsync(ObjectType.TaskRecord, taskRecordId, Domain.Enums.Objects.LogEntryType.Deleted, userPrincipalities).ConfigureAwait(false);
        }
    }
}
