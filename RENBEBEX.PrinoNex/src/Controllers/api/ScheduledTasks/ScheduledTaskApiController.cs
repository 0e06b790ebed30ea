/*
 * Exposes HTTP endpoints under api/{databaseId}/scheduledtasks for creating, updating, reading,
 * archiving, deleting, restoring, pausing and resuming scheduled tasks. Most actions first get the
 * caller's principalities from the factory and pass them to the repository and manager calls.
 * Archive, delete, restore, pause and resume each add an object log entry after the change
 * succeeds. Create and update map the request onto a ScheduledTask and replace its recipients with
 * contacts looked up from the request. They save through the manager and then write folder and
 * document associations using the id the manager returns, so associations are only written after
 * the save. Read actions map domain results to response models through AutoMapper, and the
 * controller keeps no state between requests beyond its injected services.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Claims;
using System.Threading.Tasks;
using AutoMapper;
using RENBEBEX.BOL.Attributes;
using RENBEBEX.BOL.Domain.Enums.Exports;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.ScheduledTasks;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.Interfaces.Managers.ScheduledTasks;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Contacts;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Documents;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Infrastructure;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Objects;
using RENBEBEX.BOL.Interfaces.Repositories.Data.ScheduledTasks;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Selections;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Users;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Interfaces.Managers.Security;
using IObjectAccessManager = RENBEBEX.PrinoNex.Interfaces.Managers.Security.IObjectAccessManager;
using RENBEBEX.PrinoNex.Models.Requests.Objects;
using RENBEBEX.PrinoNex.Models.Requests.ScheduledTasks;
using RENBEBEX.PrinoNex.Models.Responses.Objects;
using RENBEBEX.PrinoNex.Models.Responses.ScheduledTasks;
using RENBEBEX.PrinoNex.Models.Responses.Users;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Http.Features;
using Microsoft.AspNetCore.Mvc;
using RENBEBEX.BOL.ClientData;
using RENBEBEX.BOL.Domain.Contacts;
using RENBEBEX.BOL.Domain.Exports;
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Interfaces.Managers.Exports;
using RENBEBEX.PrinoNex.Models.Responses.Documents;
using RENBEBEX.PrinoNex.Models.Api.Request.ScheduledTasks;

namespace RENBEBEX.PrinoNex.Controllers.api.ScheduledTasks
{
    /// <summary>
    /// The route carries databaseId as an int segment for every action, but only
    /// GetAssociationsAsync binds it. The class-level feature attribute is declared for every
    /// action, while role and object attributes are declared per action.
    /// </summary>
    [Route("api/{databaseId:int}/scheduledtasks")]
    [FeatureAuthorize(FeatureCode.ScheduledTasks)]
    [ApiController]
    public class ScheduledTaskApiController : ControllerBase
    {
        /// <summary>
        /// These injected services are assigned once in the constructor and never reassigned, so
        /// every action in a request uses the same instances.
        /// </summary>
        private readonly IScheduledTaskRepository _scheduledTaskRepository;
        private readonly IMapper _mapper;
        private readonly IUsersRepository _usersRepository;
        private readonly IObjectAccessManager _objectAccessManager;
        private readonly IScheduledTaskAuditManager _scheduledTaskAuditManager;
        private readonly IScheduledTaskManager _scheduledTaskManager;
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;
        private readonly IContactRepository _contactRepository;
        private readonly IExportManager _exportManager;
        private readonly ISelectionRepository _selectionRepository;
        private readonly IDocumentRepository _documentRepository;
        private readonly ITaskRecordManager _taskRecordManager;
        private readonly IScheduledTaskFolderManager _scheduledTaskFolderManager;
        private readonly IServerCapabilityRepository _serverCapabilityRepository;
        private readonly IObjectLogRepository _objectLogRepository;

        public ScheduledTaskApiController(IScheduledTaskRepository scheduledTaskRepository, IMapper mapper,
            IUsersRepository usersRepository,
            IObjectAccessManager objectAccessManager,
            IScheduledTaskAuditManager scheduledTaskAuditManager,
            IScheduledTaskManager scheduledTaskManager,
            IUserPrincipalityFactory userPrincipalityFactory,
            IContactRepository contactRepository,
            IExportManager exportManagery, ISelectionRepository selectionRepository,
            IDocumentRepository documentRepository, ITaskRecordManager taskRecordManager,
            IScheduledTaskFolderManager scheduledTaskFolderManager, IServerCapabilityRepository serverCapabilityRepository, IObjectLogRepository objectLogRepository)
        {
            _mapper = mapper;
            _usersRepository = usersRepository;
            _scheduledTaskManager = scheduledTaskManager;
            _userPrincipalityFactory = userPrincipalityFactory;
            _contactRepository = contactRepository;
            _objectAccessManager = objectAccessManager;
            _scheduledTaskAuditManager = scheduledTaskAuditManager;
            _scheduledTaskRepository = scheduledTaskRepository;
            _exportManager = exportManagery;
            _selectionRepository = selectionRepository;
            _documentRepository = documentRepository;
            _taskRecordManager = taskRecordManager;
            _scheduledTaskFolderManager = scheduledTaskFolderManager;
            _serverCapabilityRepository = serverCapabilityRepository;
            _objectLogRepository = objectLogRepository;
        }

        [HttpPut]
        [Route("{scheduleTaskId:int}/archive")]
        [RoleAuthorize(Role.SchedulerSettings)]
        [ObjectAuthorize(ObjectType.ScheduledTask, nameof(scheduleTaskId))]
        public async Task<IActionResult> ArchiveAsync(int scheduleTaskId)
        {
            // The same principalities are passed to the archive call and to the log entry, so both
            // refer to the same caller. The archive is awaited before the log write, so if it
            // throws, no Archived entry is added.
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            await _scheduledTaskRepository.ArchiveAsync(scheduleTaskId, userPrincipalities).ConfigureAwait(false);
            await _objectLogRepository.AddAsync(ObjectType.ScheduledTask, scheduleTaskId, LogEntryType.Archived, userPrincipalities).ConfigureAwait(false);
            return Ok();
        }

        [HttpPost]
        [Route("")]
        [RoleAuthorize(Role.SchedulerSettings)]
        public async Task<IActionResult> CreateAsync(ScheduledTaskSaveRequest request)
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            // The mapper builds a new ScheduledTask from the request; recipients, folders and
            // documents are then handled separately below.
            var scheduleTask = _mapper.Map<ScheduledTask>(request);

            // When Recipients is null, the task keeps whatever recipients the mapping produced;
            // otherwise they are replaced by the contacts the repository returns for the given
            // values.
            if (request.Recipients != null)
                scheduleTask.Recipients = await _contactRepository.GetContactsAsync(request.Recipients).ConfigureAwait(false);

            // The id returned by the manager is the one used for the folder and document
            // associations and returned to the client, so associations cannot be written before
            // the task exists.
            var scheduledTaskId = await _scheduledTaskManager.CreateAsync(scheduleTask, userPrincipalities).ConfigureAwait(false);
            await _scheduledTaskFolderManager.UpdateAssociationsAsync(scheduledTaskId, request.FolderIds).ConfigureAwait(false);

            // Documents are associated one at a time, each awaited before the next; a failure
            // partway leaves the earlier associations in place.
            foreach (var id in request.DocumentIds)
            {
                await _documentRepository.AssociateAsync(id, scheduledTaskId, ObjectType.ScheduledTask).ConfigureAwait(false);
            }

            return Ok(scheduledTaskId);
        }

        [HttpDelete]
        [Route("{scheduleTaskId:int}/delete")]
        [RoleAuthorize(Role.SchedulerSettings)]
        [ObjectAuthorize(ObjectType.ScheduledTask, nameof(scheduleTaskId))]
        public async Task<IActionResult> DeleteAsync(int scheduleTaskId)
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            // Delete runs before the Deleted log entry, so a failed delete writes no log entry.
            await _scheduledTaskRepository.DeleteAsync(scheduleTaskId, userPrincipalities).ConfigureAwait(false);
            await _objectLogRepository.AddAsync(ObjectType.ScheduledTask, scheduleTaskId, LogEntryType.Deleted, userPrincipalities).ConfigureAwait(false);
            return Ok();
        }

        [HttpGet]
        [Route("archived")]
        [RoleAuthorize(Role.SchedulerView)]
        public async Task<IActionResult> GetArchivedScheduledTasksAsync()
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            // The manager's result is returned as is, without mapping to a response model, unlike
            // the detail and history endpoints.
            var scheduledTasks = await _scheduledTaskManager.GetArchivedAsync(userPrincipalities).ConfigureAwait(false);
            return Ok(scheduledTasks);
        }

        [HttpGet]
        [Route("{scheduleTaskId:int}/associations")]
        [RoleAuthorize(Role.SchedulerView)]
        [ObjectAuthorize(ObjectType.ScheduledTask, nameof(scheduleTaskId))]
        public async Task<IActionResult> GetAssociationsAsync(int scheduleTaskId, int databaseId)
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            // Associations are loaded without principalities. Access is applied afterwards to the
            // mapped responses by the object access manager, using the caller and the databaseId
            // from the route.
            var associations = await _scheduledTaskRepository.GetAssociationsAsync(scheduleTaskId).ConfigureAwait(false);
            var response = _mapper.Map<IEnumerable<AssociatedObjectResponse>>(associations);
            // The response is replaced by what CheckObjectAccessAsync returns, so the client sees
            // only that result and not the unfiltered mapping.
            response = await _objectAccessManager.CheckObjectAccessAsync(response, userPrincipalities, databaseId).ConfigureAwait(false);
            return Ok(response);
        }

        [HttpGet]
        [Route("{scheduleTaskId:int}/history")]
        [RoleAuthorize(Role.SchedulerView)]
        [ObjectAuthorize(ObjectType.ScheduledTask, nameof(scheduleTaskId))]
        public async Task<IActionResult> GetAuditHistoryAsync(int scheduleTaskId)
        {
            // The history is loaded by task id alone, with no principalities passed.
            var auditHistory = await _scheduledTaskAuditManager.GetHistoryAsync(scheduleTaskId).ConfigureAwait(false);
            var response = _mapper.Map<IEnumerable<AuditHistoryResponse>>(auditHistory);
            return Ok(response);
        }

        [HttpGet]
        [Route("default")]
        [RoleAuthorize(Role.SchedulerView)]
        public async Task<IActionResult> GetDefaultScheduledTaskDetailsAsync()
        {
            // The default task is mapped to the same ScheduledTaskResponse shape as the detail
            // endpoint, so a client can use one model for both.
            var scheduledTask = await _scheduledTaskManager.CreateDefaultScheduledTaskAsync().ConfigureAwait(false);
            var response = _mapper.Map<ScheduledTaskResponse>(scheduledTask);
            return Ok(response);
        }

        [HttpGet]
        [Route("deleted")]
        [RoleAuthorize(Role.SchedulerView)]
        public async Task<IActionResult> GetDeletedScheduledTasksAsync()
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            // As with archived tasks, the manager result is returned without mapping.
            var scheduledTasks = await _scheduledTaskManager.GetDeletedAsync(userPrincipalities).ConfigureAwait(false);
            return Ok(scheduledTasks);
        }

        [HttpGet]
        [Route("linkable/{scheduleTaskId:int}/{scheduledTaskFolderId:int}")]
        [RoleAuthorize(Role.SchedulerView)]
        public async Task<IActionResult> GetLinkableTasksAsync(int scheduleTaskId, int scheduledTaskFolderId)
        {
            // A folder id of zero or less means no folder filter. For example, linkable/12/0
            // passes null, while linkable/12/5 passes 5.
            int? folderId = null;

            if (scheduledTaskFolderId > 0)
                folderId = scheduledTaskFolderId;

            // The repository receives the task id and the folder filter; no principalities are
            // passed here.
            var tasks = await _scheduledTaskRepository.GetLinkableTasksAsync(scheduleTaskId, folderId).ConfigureAwait(false);
            return Ok(tasks);
        }

        [HttpGet]
        [Route("{scheduleTaskId:int}")]
        [RoleAuthorize(Role.SchedulerView)]
        [ObjectAuthorize(ObjectType.ScheduledTask, nameof(scheduleTaskId))]
        public async Task<IActionResult> GetScheduledTaskDetailAsync(int scheduleTaskId)
        {
            // The detail is built from the manager's task; documents, the selection name and
            // folders are added to the mapped response afterwards.
            var scheduleTask = await _scheduledTaskManager.GetScheduleTaskDetailAsync(scheduleTaskId).ConfigureAwait(false);
            var response = _mapper.Map<ScheduledTaskResponse>(scheduleTask);

            // Documents associated under ObjectType.ScheduledTask are appended with AddRange, so
            // response.Documents must already be a non-null list after mapping.
            var updatedDocuments = await _documentRepository.GetByIdAndTypeAsync(scheduleTaskId, ObjectType.ScheduledTask).ConfigureAwait(false);
            response.Documents.AddRange(_mapper.Map<IEnumerable<DocumentResponse>>(updatedDocuments));

            // SelectionID is nullable, and a null compares as not greater than zero, so a null or
            // zero id skips the selection lookup entirely.
            if (scheduleTask.SelectionID > 0)
            {
                var selection = await _selectionRepository.GetDetailsAsync(scheduleTask.SelectionID.Value).ConfigureAwait(false);

                if (selection != null)
                {
                    // The response name starts with the selection's L value.
                    response.SelectionName = selection.L;

                    // Comparing with == true treats a null isPrivate as not private. For a private
                    // selection whose L is "Leads" and whose owner Name is "Admin", the name
                    // becomes "Leads (Admin)".
                    if (selection.isPrivate == true)
                    {
                        var ownerName = await _usersRepository.GetByIdAsync(selection.user).ConfigureAwait(false);
                        response.SelectionName += " (" + ownerName.Name + ")";
                    }
                }
                else
                {
                    scheduleTask.SelectionID = null;
                }
            }

            // Folders for the task come from the folder manager and are appended after the
            // documents and selection have been handled.
            response.Folders.AddRange(await _scheduledTaskFolderManager.GetForScheduledTaskAsync(scheduleTaskId).ConfigureAwait(false));

            return Ok(response);
        }

        [Route("exports/selection")]
        [HttpGet]
        public async Task<IActionResult> GetSelectionExportsAsync()
        {
            var exports = await _exportManager.GetSelectionExportsAsync().ConfigureAwait(false);
            // Exports grouped as Assessment are always excluded. The Where calls build a lazy
            // chain that only runs when the mapper enumerates it.
            exports = exports.Where(x => x.Grouping != ExportGrouping.Assessment);

            //Only allow the 'Output to One Document' export format when the server supports it
            var isOutputDocumentAvailable = await _serverCapabilityRepository.IsAvailableAsync(ServerCapability.OutputDocument).ConfigureAwait(false);

            if (!isOutputDocumentAvailable)
            {
                // Exports with OutputApplication true are dropped only when the capability check
                // returns false.
                exports = exports.Where(x => x.OutputApplication == false);
            }

            // Each remaining export is mapped to a string key/value pair.
            return Ok(_mapper.Map<IEnumerable<KeyValuePair<string, string>>>(exports));
        }

        [HttpPost]
        [Route("{scheduleTaskId:int}/tasks")]
        [RoleAuthorize(Role.SchedulerView)]
        [ObjectAuthorize(ObjectType.ScheduledTask, nameof(scheduleTaskId))]
        public async Task<IActionResult> GetTasksAsync(int scheduleTaskId, [FromBody] TaskTrackingRequest request)
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            // From, To and DateFilterOption are passed through unchanged with the caller's
            // principalities, and each returned record is mapped to a TaskRecordResponse.
            var records = await _taskRecordManager.GetForScheduleAsync(scheduleTaskId, request.From, request.To, request.DateFilterOption, userPrincipalities).ConfigureAwait(false);
            return Ok(_mapper.Map<IEnumerable<TaskRecordResponse>>(records));
        }

        [HttpPut]
        [Route("{scheduleTaskId:int}/pause")]
        [RoleAuthorize(Role.SchedulerSettings)]
        [ObjectAuthorize(ObjectType.ScheduledTask, nameof(scheduleTaskId))]
        public async Task<IActionResult> PauseTaskAsync(int scheduleTaskId)
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            // Pause takes only the task id; the principalities are used just for the log entry,
            // which is recorded as ActionClick instead of a pause-specific type.
            await _scheduledTaskRepository.PauseAsync(scheduleTaskId).ConfigureAwait(false);
            await _objectLogRepository.AddAsync(ObjectType.ScheduledTask, scheduleTaskId, LogEntryType.ActionClick, userPrincipalities).ConfigureAwait(false);
            return Ok();
        }

        [HttpPut]
        [Route("{scheduleTaskId:int}/restore")]
        [RoleAuthorize(Role.SchedulerSettings)]
        [ObjectAuthorize(ObjectType.ScheduledTask, nameof(scheduleTaskId))]
        public async Task<IActionResult> RestoreAsync(int scheduleTaskId)
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            // Restore runs first and the Restored entry is logged only if it completes.
            await _scheduledTaskRepository.RestoreAsync(scheduleTaskId, userPrincipalities).ConfigureAwait(false);
            await _objectLogRepository.AddAsync(ObjectType.ScheduledTask, scheduleTaskId, LogEntryType.Restored, userPrincipalities).ConfigureAwait(false);
            return Ok();
        }

        [HttpPut("{scheduleTaskId:int}/resume")]
        [RoleAuthorize(Role.SchedulerSettings)]
        [ObjectAuthorize(ObjectType.ScheduledTask, nameof(scheduleTaskId))]
        public async Task<IActionResult> ResumeTaskAsync(int scheduleTaskId)
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            // As with pause, the principalities go only to the ActionClick log entry.
            await _scheduledTaskRepository.ResumeAsync(scheduleTaskId).ConfigureAwait(false);
            await _objectLogRepository.AddAsync(ObjectType.ScheduledTask, scheduleTaskId, LogEntryType.ActionClick, userPrincipalities).ConfigureAwait(false);
            return Ok();
        }

        [HttpPut("{scheduledTaskId:int}")]
        [RoleAuthorize(Role.SchedulerSettings)]
        [ObjectAuthorize(ObjectType.ScheduledTask, nameof(scheduledTaskId))]
        public async Task<IActionResult> UpdateAsync(int scheduledTaskId, ScheduledTaskSaveRequest request)
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            // The stored task is loaded first so that the mapper overlays the request onto it,
            // keeping any fields that the request mapping does not set.
            var scheduleTask = await _scheduledTaskRepository.GetAsync(scheduledTaskId).ConfigureAwait(false);
            scheduleTask = _mapper.Map<ScheduledTaskSaveRequest, ScheduledTask>(request, scheduleTask);
            // The id is forced back to the route value after mapping, so the request body cannot
            // change which task is saved.
            scheduleTask.Id = scheduledTaskId;

            if (request.Recipients != null)
                scheduleTask.Recipients = await _contactRepository.GetContactsAsync(request.Recipients).ConfigureAwait(false);

            // The id returned by the manager replaces the route id and is the one used for the
            // association updates and the response.
            scheduledTaskId = await _scheduledTaskManager.UpdateAsync(scheduleTask, userPrincipalities).ConfigureAwait(false);

            // All document associations are removed and then rebuilt from the request. For
            // example, a task linked to documents 3 and 4, updated with DocumentIds 4 and 7, ends
            // linked to 4 and 7 only.
            await _documentRepository.RemoveAllAsync(scheduledTaskId, ObjectType.ScheduledTask).ConfigureAwait(false);
            // Folder associations are rewritten from the full FolderIds list in the request, the
            // same way as on create.
            await _scheduledTaskFolderManager.UpdateAssociationsAsync(scheduledTaskId, request.FolderIds).ConfigureAwait(false);

            foreach (var id in request.DocumentIds)
            {
                await _documentRepository.AssociateAsync(id, scheduledTaskId, ObjectType.ScheduledTask).ConfigureAwait(false);
            }

            return Ok(scheduledTaskId);
        }

        [HttpPost("validatename")]
        [RoleAuthorize(Role.SchedulerSettings)]
        public async Task<IActionResult> ValidateExistenceByNameAsync([FromBody] ValidateObjectRequest validateObject)
        {
            var objectExists = new ObjectExistsResponse();
            // The lookup is by name only, with no principalities, so it can find a task the caller
            // cannot open.
            var scheduleTask = await _scheduledTaskRepository.GetScheduledTaskByNameAsync(validateObject.Name).ConfigureAwait(false);


            if (scheduleTask != null)
            {
                objectExists.Exists = true;
                objectExists.ExistingObjectId = scheduleTask.Id;

                // A deleted or archived task still counts as existing. For example, an archived
                // task with Id 9 yields Exists true, ExistingObjectId 9 and IsDeleted true.
                if ((scheduleTask.Status == Status.Deleted) || (scheduleTask.Status == Status.Archived))
                    objectExists.IsDeleted = true;
            }
            else
            {
                // When no task has the name, only Exists is set, and ExistingObjectId and
                // IsDeleted keep the defaults of a new response.
                objectExists.Exists = false;
            }

            return Ok(objectExists);
        }
    }
}
