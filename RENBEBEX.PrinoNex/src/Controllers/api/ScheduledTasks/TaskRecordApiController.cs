/*
 * Serves task records, each of which points to a scheduled task through ScheduledTaskId. The
 * actions cover filtered listing, saving edits, toggling completion, a detail view, lookup of the
 * linked obligation condition, and deletion. Save and delete go through the task record manager,
 * while the completion toggle writes straight through the task record repository. The detail
 * action assembles its response from several sources: the record itself, the name of the user who
 * last updated it, the parent scheduled task's comment, a calendar status code, a flag for
 * associated obligation conditions, and the attached documents. Every action reads the caller's
 * principalities first.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.ScheduledTasks;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Documents;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Obligations;
using RENBEBEX.BOL.Interfaces.Repositories.Data.ScheduledTasks;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Users;
using RENBEBEX.BOL.Services.Calendars;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Requests.ScheduledTasks;
using RENBEBEX.PrinoNex.Models.Responses.Documents;
using RENBEBEX.PrinoNex.Models.Responses.ScheduledTasks;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Controllers.api.ScheduledTasks
{
    [Route("api/{databaseId:int}/taskrecords")]
    [ApiController]
    public class TaskRecordApiController : ControllerBase
    {
        private readonly IDocumentRepository _documentRepository;
        private readonly IObligationConditionRepository _obligationConditionRepository;
        private readonly IScheduledTaskRepository _scheduledTaskRepository;
        private readonly ITaskRecordRepository _taskRecordRepository;
        private readonly IMapper _mapper;
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;
        private readonly IUsersRepository _usersRepository;
        private readonly ITaskRecordManager _taskRecordManager;

        public TaskRecordApiController(
            IDocumentRepository documentRepository,
            IObligationConditionRepository obligationConditionRepository,
            IScheduledTaskRepository scheduledTaskRepository,
            ITaskRecordRepository taskRecordRepository,
            IMapper mapper, IUserPrincipalityFactory userPrincipalityFactory,
            IUsersRepository usersRepository, ITaskRecordManager taskRecordManager)
        {
            this._documentRepository = documentRepository;
            this._obligationConditionRepository = obligationConditionRepository;
            this._scheduledTaskRepository = scheduledTaskRepository;
            this._taskRecordRepository = taskRecordRepository;
            this._mapper = mapper;
            this._userPrincipalityFactory = userPrincipalityFactory;
            this._usersRepository = usersRepository;
            this._taskRecordManager = taskRecordManager;
        }
        
        [HttpPost]
        [Route("filter")]
        [RoleAuthorize(Role.ScheduledTasks)]
        [FeatureAuthorize(FeatureCode.EnviroDat)]
        public async Task<IActionResult> GetTaskRecordsAsync([FromBody] TaskRecordFilterRequest filterRequest)
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            // Filtering is done entirely by the manager from the date option, the From and To
            // range, the principalities and the tracked-only flag; this action only maps the
            // result.
            var taskRecords = await _taskRecordManager.GetAsync(filterRequest.DateOption, filterRequest.From, filterRequest.To, userPrincipalities, filterRequest.ShowTrackedTasksOnly).ConfigureAwait(false);

            return Ok(_mapper.Map<IEnumerable<TaskRecordFilterResponse>>(taskRecords));
        }

        [HttpPost]
        [Route("")]
        [RoleAuthorize(Role.BasicAccess)]
        [FeatureAuthorize(FeatureCode.EnviroDat)]
        public async Task<IActionResult> SaveTaskRecordAsync([FromBody] SaveTaskRecordModel saveTaskRecordModel)
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            // The stored record is loaded first so that fields the request does not carry keep
            // their saved values.
            var taskRecord = await _taskRecordRepository.GetAsync(saveTaskRecordModel.Id).ConfigureAwait(false);

            if (taskRecord == null)
            {
                // An unknown id gives a 400 whose body is the text "TaskRecordNotFound", and
                // nothing is written.
                return BadRequest("TaskRecordNotFound");
            }

            // The editable fields are copied as sent, including CompletedOn and
            // CompletedByContactId. Unlike the updatecomplete action, nothing here derives a
            // completion date or completer.
            taskRecord.Comment = saveTaskRecordModel.Comment;
            taskRecord.Completed = saveTaskRecordModel.IsTaskCompleted;
            taskRecord.CompletedOn = saveTaskRecordModel.CompletedOn;
            taskRecord.AssignedContactId = saveTaskRecordModel.AssignedToId;
            taskRecord.DueDate = saveTaskRecordModel.DueDate;
            taskRecord.CompletedByContactId = saveTaskRecordModel.CompletedById;

            // Document ids go to the manager together with the record, so changes to attached
            // documents are made there, inside the same update call.
            await this._taskRecordManager.UpdateAsync(taskRecord, saveTaskRecordModel.DocumentIds, userPrincipalities).ConfigureAwait(false);

            // The id from the request is echoed back; it equals the id of the record just loaded.
            return Ok(saveTaskRecordModel.Id);
        }

        [HttpPut]
        [Route("{taskRecordId:int}/updatecomplete")]
        [RoleAuthorize(Role.BasicAccess)]
        [FeatureAuthorize(FeatureCode.EnviroDat)]
        [ObjectAuthorize(ObjectType.TaskRecord, identityKey: "taskRecordId")]
        [UnchangedCase]
        public async Task<IActionResult> UpdateCompleteAsync(int taskRecordId, [FromBody] bool completed)
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            var taskRecord = await _taskRecordRepository.GetAsync(taskRecordId).ConfigureAwait(false);
            // Completing stamps the server's local time, and un-completing clears the date to
            // null.
            DateTime? completedDate = completed ? DateTime.Now : null;
            taskRecord.Completed = completed;
            taskRecord.CompletedOn = completedDate;
            if (completed)
            {
                // The completer is the assigned contact when one is set, otherwise the desktop
                // user from the principalities. For example, with AssignedContactId null and
                // desktop user 7, CompletedByContactId becomes 7. Un-completing leaves
                // CompletedByContactId as it was.
                taskRecord.CompletedByContactId = taskRecord.AssignedContactId ?? userPrincipalities.GetDesktopUserId();
            }
            await this._taskRecordRepository.UpdateAsync(taskRecord, userPrincipalities).ConfigureAwait(false);

            // The response returns the new completion timestamp, or null, so the client can show
            // the same value that was stored.
            return Ok(completedDate);
        }

        [HttpGet]
        [Route("{taskRecordId}/details")]
        [FeatureAuthorize(FeatureCode.EnviroDat, FeatureCode.Obligations, Condition = BooleanCondition.Or)]
        [ObjectAuthorize(ObjectType.TaskRecord, identityKey: "taskRecordId")]
        public async Task<IActionResult> GetAsync(int taskRecordId)
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            var record = await this._taskRecordRepository.GetAsync(taskRecordId).ConfigureAwait(false);
            // The user lookup runs only for a positive UpdateUserId; for zero or below, UpdateUser
            // keeps its loaded value.
            if (record.UpdateUserId > 0)
            {
                DatabaseUser user = await this._usersRepository.GetByIdAsync(record.UpdateUserId).ConfigureAwait(false);
                // The name is set on the record before mapping so that the mapped response can
                // carry it.
                record.UpdateUser = user.Name;
            }
            var scheduledTask = await this._scheduledTaskRepository.GetAsync(record.ScheduledTaskId).ConfigureAwait(false);
            var response = this._mapper.Map<TaskRecordResponse>(record);
            // Details comes from the parent scheduled task's Comment, not from the task record's
            // own Comment.
            response.Details = scheduledTask.Comment;
            response.EventStatusCode = CalendarEventStatusService.GetStatusCode(record);
            // The association lookup uses the ScheduledTaskId as mapped onto the response,
            // together with the principalities.
            var associatedObligationConditions = await _scheduledTaskRepository.GetScheduledTaskObligationConditionAssociationsAsync(userPrincipalities, response.ScheduledTaskId).ConfigureAwait(false);
            // Only the presence of associations is reported, not their ids.
            response.HasAssociatedObligationConditions = associatedObligationConditions.Any();
            // Documents are fetched by the record id with the TaskRecord object type, so only
            // documents attached to this record are returned.
            var documents = await _documentRepository.GetByIdAndTypeAsync(taskRecordId, ObjectType.TaskRecord).ConfigureAwait(false);
            response.Documents = this._mapper.Map<IEnumerable<DocumentResponse>>(documents);
            return Ok(response);
        }

        [HttpGet]
        [Route("{taskRecordId}/condition")]
        [RoleAuthorize(Role.ScheduledTasks)]
        [FeatureAuthorize(FeatureCode.EnviroDat)]
        [ObjectAuthorize(ObjectType.TaskRecord, identityKey: "taskRecordId")]
        [UnchangedCase]
        public async Task<IActionResult> GetAssociatedObligationConditionAsync(int taskRecordId)
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            var taskRecord = await this._taskRecordRepository.GetAsync(taskRecordId).ConfigureAwait(false);
            // A ScheduledTaskId of 0 is treated as a missing record and answered with a 400 whose
            // body is "TaskRecordDoesNotExist".
            if (taskRecord.ScheduledTaskId == 0)
            {
                return BadRequest("TaskRecordDoesNotExist");
            }
            var associatedObligationConditionIds = await _scheduledTaskRepository.GetScheduledTaskObligationConditionAssociationsAsync(userPrincipalities, taskRecord.ScheduledTaskId).ConfigureAwait(false);
            RENBEBEX.BOL.Domain.Obligations.ObligationCondition? obligationCondition = null;
            // Only the first associated id is used. With no associations FirstOrDefault yields 0,
            // so with ids [12, 15] condition 12 is returned, and with none it is 0.
            int obligationConditionId = associatedObligationConditionIds.FirstOrDefault();

            // The positive-id guard skips the repository call when there is no association, and
            // the action then returns Ok with a null value.
            if (obligationConditionId > 0)
            {
                obligationCondition = await this._obligationConditionRepository.GetAsync(obligationConditionId).ConfigureAwait(false);
            }

            return Ok(obligationCondition);
        }

        /// <summary>
        /// This route runs the same steps as the /condition action above, and it lacks only the
        /// UnchangedCase attribute.
        /// </summary>
        [HttpGet]
        [Route("{taskRecordId}/condition/new")]
        [RoleAuthorize(Role.ScheduledTasks)]
        [FeatureAuthorize(FeatureCode.EnviroDat)]
        [ObjectAuthorize(ObjectType.TaskRecord, identityKey: "taskRecordId")]
        public async Task<IActionResult> GetAssociatedObligationConditionNewAsync(int taskRecordId)
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            var taskRecord = await this._taskRecordRepository.GetAsync(taskRecordId).ConfigureAwait(false);
            if (taskRecord.ScheduledTaskId == 0)
            {
                return BadRequest("TaskRecordDoesNotExist");
            }
            var associatedObligationConditionIds = await _scheduledTaskRepository.GetScheduledTaskObligationConditionAssociationsAsync(userPrincipalities, taskRecord.ScheduledTaskId).ConfigureAwait(false);
            RENBEBEX.BOL.Domain.Obligations.ObligationCondition? obligationCondition = null;
            int obligationConditionId = associatedObligationConditionIds.FirstOrDefault();

            if (obligationConditionId > 0)
            {
                obligationCondition = await this._obligationConditionRepository.GetAsync(obligationConditionId).ConfigureAwait(false);
            }

            return Ok(obligationCondition);
        }

        [HttpDelete]
        [Route("{taskRecordId:int}")]
        [RoleAuthorize(Role.BasicAccess)]
        [FeatureAuthorize(FeatureCode.EnviroDat)]
        [ObjectAuthorize(ObjectType.TaskRecord, identityKey: "taskRecordId")]
        [UnchangedCase]
        public async Task<IActionResult> DeleteAsync(int taskRecordId)
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            // Deletion, including anything tied to the record, is left to the manager; the action
            // returns an empty 200.
            await _taskRecordManager.DeleteAsync(taskRecordId, userPrincipalities).ConfigureAwait(false);
            return Ok();
        }
    }
}
