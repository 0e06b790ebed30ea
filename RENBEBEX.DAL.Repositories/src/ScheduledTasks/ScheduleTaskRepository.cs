/*
 * Reads, changes and saves scheduled tasks, mapping database rows and stored-procedure results to
 * domain objects through AutoMapper. Most lookups call context routines inside AsyncHelper.Async,
 * while single-task reads and status changes query TblScheduledTask through Entity Framework and
 * then call SaveChangesAsync. Delete, archive and restore change lStatusID rather than removing
 * rows, and delete and archive also drop the task from favourites after saving. SaveAsync runs the
 * main save routine and then matches the task's recipient links to the given recipients, all
 * inside one database transaction.
 */
using System.Linq;
using AutoMapper;
using RENBEBEX.BOL.Domain.Contacts;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.ScheduledTasks;
using RENBEBEX.DAL.Entities.Contacts;
using RENBEBEX.DAL.Entities.ScheduledTasks;
using RENBEBEX.DAL.Enums;
using Microsoft.EntityFrameworkCore;

namespace RENBEBEX.DAL.Repositories.ScheduledTasks
{
    using BOL.Domain.Infrastructure;
    using BOL.Domain.Reporting;
    using BOL.Domain.ScheduledTasks;
    using BOL.Domain.Audits;
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using DAL.Results.Objects;
    using DAL.Results.ScheduledTasks;
    using DAL.Results.Obligations;

    /// <summary>
    /// Context and CurrentCultureName, used throughout, are not declared here and come through
    /// BaseRepository, which receives the lazily created DataDBContext from the constructor.
    /// </summary>
    public class ScheduleTaskRepository : BaseRepository, IScheduledTaskRepository
    {
        #region - private fields - 
        /// <summary>
        /// Converts entities and routine results into domain types such as ScheduledTask, Contact,
        /// AuditHistory and AssociatedObject.
        /// </summary>
        private readonly IMapper _mapper;
        #endregion

        #region - constructors - 

        /// <summary>
        /// Default constructor
        /// 
        /// </summary>
        /// <param name="lazyContext"></param>
        public ScheduleTaskRepository(Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext)
        {
            _mapper = mapper;
        }
        #endregion

        #region - public methods - 

        /// <summary>
        /// Returns the scheduled tasks linked to one obligation condition, in the order the
        /// condition's links are listed.
        /// </summary>
        public Task<IEnumerable<ScheduledTask>> GetByConditionAsync(int conditionId)
        {
            return AsyncHelper.Async(() =>
            {
                // A condition can link several kinds of object; only links whose lTypeID is the
                // scheduled-task type are kept, so each ObjectID is then a scheduled task id.
                var links = Context.sproc_Obligation_Condition_ListLinks(conditionId).Where(x => x.lTypeID == (int)BOL.ClientData.Obligations.ObligationConditionType.ScheduledTask).ToList();
                // Loads the task list once and matches it in memory, rather than looking up each
                // linked task on its own.
                var allTasks = Context.usp_ScheduledTask_List(0, CurrentCultureName).ToList();
                // Gives one entry per link, so if two links carry the same ObjectID, that task
                // appears twice in the result.
                var allLinkedTasks = links.Select(x => allTasks.FirstOrDefault(y => y.lScheduledTaskID == x.ObjectID)).ToList();
                return _mapper.Map<IEnumerable<ScheduledTask>>(allLinkedTasks);
            });
        }

        /// <summary>
        /// Returns the complement of GetByConditionAsync: every listed task that the condition does
        /// not link to as a scheduled task.
        /// </summary>
        public Task<IEnumerable<ScheduledTask>> GetNotInConditionAsync(int conditionId)
        {
            return AsyncHelper.Async(() =>
            {
                var links = Context.sproc_Obligation_Condition_ListLinks(conditionId).Where(x => x.lTypeID == (int)BOL.ClientData.Obligations.ObligationConditionType.ScheduledTask).Select(x => x.ObjectID).ToList();
                var allTasks = Context.usp_ScheduledTask_List(0, CurrentCultureName).ToList();
                var allTaskIds = allTasks.Select(x => x.lScheduledTaskID).ToList();
                // Example: task ids [1, 2, 3] with linked ids [2] leave [1, 3]; Except also drops
                // repeated ids.
                var unusedIds = allTaskIds.Except(links);
                // unusedIds is a deferred Except query, so Any evaluates it again for each task;
                // the result keeps the order of allTasks.
                var unusedTasks = allTasks.Where(x => unusedIds.Any(y => y == x.lScheduledTaskID)).ToList();
                return _mapper.Map<IEnumerable<ScheduledTask>>(unusedTasks);
            });
        }

        /// <summary>
        /// Loads one task with its update user and its recipient link rows and their contacts, then
        /// returns the mapped domain object.
        /// </summary>
        public async Task<ScheduledTask> GetAsync(int scheduledTaskId)
        {
            var scheduledTask = await Context.TblScheduledTask
                                             .Include(x => x.UpdateUser)
                                             .Include(x => x.tblScheduledTask_EmailAddresses)
                                             .ThenInclude(x => x.tblContact)
                                             .Where(x => x.lScheduledTaskID == scheduledTaskId)
                                             .FirstOrDefaultAsync()
                                             .ConfigureAwait(false);

            // Recipients whose contact is flagged bDeleted are dropped before mapping, so they
            // never appear in Recipients.
            scheduledTask.tblScheduledTask_EmailAddresses = scheduledTask.tblScheduledTask_EmailAddresses.Where(x => !x.tblContact.bDeleted).ToList();

            //if linked with escalation contact, has no email address, remove escalation contact
            if (scheduledTask.lEscalationContactID != null && Context.tblContacts.Any(x => x.lContactID == scheduledTask.lEscalationContactID && string.IsNullOrEmpty(x.sEmail)))
            {
                // The escalation contact is cleared only on the loaded object, and no SaveChanges
                // is called here, so the stored value stays as it was.
                scheduledTask.lEscalationContactID = null;
            }

            var data = _mapper.Map<ScheduledTask>(scheduledTask);

            // Recipients are built from the filtered link rows, with each row's contact mapped to
            // a Contact.
            data.Recipients = scheduledTask.tblScheduledTask_EmailAddresses.Select(x => _mapper.Map<Contact>(x.tblContact));

            return data;
        }


        /// <summary>
        /// Passes the task id to the audit routine and maps each returned row to AuditHistory.
        /// </summary>
        public Task<IEnumerable<AuditHistory>> GetHistoryAsync(int scheduledTaskId)
        {
            return AsyncHelper.Async(() =>
            {
                var auditHistory = Context.GetAuditHistoryScheduledTasks(scheduledTaskId);
                return _mapper.Map<IEnumerable<AuditHistory>>(auditHistory);
            });
        }

        /// <summary>
        /// Both ids are passed unchanged to the routine, including a null folder id, and the rows
        /// are mapped to int/string pairs.
        /// </summary>
        public Task<IEnumerable<KeyValuePair<int, string>>> GetLinkableTasksAsync(int scheduledTaskId, int? scheduledTaskFolderId)
        {
            return AsyncHelper.Async(() =>
            {
                var result = Context.GetLinkableTaskForScheduledTask(scheduledTaskId, scheduledTaskFolderId);
                return _mapper.Map<IEnumerable<KeyValuePair<int, string>>>(result);
            });
        }

        /// <summary>
        /// Gets the ids of the obligation conditions associated to the scheduled task
        /// </summary>
        /// <param name="userPrincipalities"></param>
        /// <returns></returns>
        public Task<IEnumerable<int>> GetScheduledTaskObligationConditionAssociationsAsync(UserPrincipalities userPrincipalities, int scheduledTaskId)
        {
            return AsyncHelper.Async(() =>
            {
                // The user's id, role name for this context's database, group ids and desktop user
                // id are passed along with the task id; the returned ids are given back without
                // mapping.
                var result = Context.GetObligationConditionsAssociatedToScheduledTask(scheduledTaskId,
                                                                                      userId: userPrincipalities.GetUserId(),
                                                                                      roleName: userPrincipalities.GetRole(Context.DatabaseId)
                                                                                                              .RoleName,
                                                                                      userGroups: userPrincipalities.GetUserGroupIds(),
                                                                                      desktopUserId:
                                                                                      userPrincipalities.GetDesktopUserId());
                return result;
            });
        }

        /// <summary>
        /// Gets all archived scheduled tasks
        /// </summary>
        /// <returns></returns>
        public Task<IEnumerable<KeyValuePair<int, string>>> GetAllArchivedAsync(UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                // Uses the same routine as GetAllDeletedAsync, with the Archived status as a byte
                // and the same user details, then maps the rows to int/string pairs.
                var result = Context.GetScheduledTasksByStatus((byte)BOL.Domain.Enums.Objects.Status.Archived,
                                                               userId: userPrincipalities.GetUserId(),
                                                               roleName: userPrincipalities.GetRole(Context.DatabaseId)
                                                                                       .RoleName,
                                                               userGroups: userPrincipalities.GetUserGroupIds(),
                                                               desktopUserId: userPrincipalities.GetDesktopUserId());
                return _mapper.Map<IEnumerable<KeyValuePair<int, string>>>(result);
            });
        }


        /// <summary>
        /// Gets all deleted scheduled tasks
        /// </summary>
        /// <returns></returns>
        public Task<IEnumerable<KeyValuePair<int, string>>> GetAllDeletedAsync(UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                // Same call as GetAllArchivedAsync, with the Deleted status instead.
                var result = Context.GetScheduledTasksByStatus(((byte)BOL.Domain.Enums.Objects.Status.Deleted),
                                                               userId: userPrincipalities.GetUserId(),
                                                               roleName: userPrincipalities.GetRole(Context.DatabaseId)
                                                                                       .RoleName,
                                                               userGroups: userPrincipalities.GetUserGroupIds(),
                                                               desktopUserId: userPrincipalities.GetDesktopUserId());
                return _mapper.Map<IEnumerable<KeyValuePair<int, string>>>(result);
            });
        }

        /// <summary>
        /// Deletes softly: the row stays, with its status set to Deleted and the acting user
        /// recorded.
        /// </summary>
        public async Task DeleteAsync(int id, UserPrincipalities userPrincipalities)
        {
            var scheduledTask = await Context.TblScheduledTask.Where(x => x.lScheduledTaskID == id)
                                                              .FirstOrDefaultAsync().ConfigureAwait(false);
            scheduledTask.lUpdateUserID = (int)userPrincipalities.GetUpdateDesktopUserId();
            scheduledTask.lStatusID = (byte)BOL.Domain.Enums.Objects.Status.Deleted;
            await Context.SaveChangesAsync().ConfigureAwait(false);
            // Runs only after the status change has been saved, removing the "STASK" entry for
            // this id from favourites.
            Context.RemoveFromFavourites("STASK", id);
        }

        /// <summary>
        /// Passes the task id to the associations routine and maps each returned row to
        /// AssociatedObject.
        /// </summary>
        public Task<IEnumerable<AssociatedObject>> GetAssociationsAsync(int scheduledTaskId)
        {
            return AsyncHelper.Async(() =>
            {
                var associations = Context.GetScheduledTaskAssociations(scheduledTaskId);
                return _mapper.Map<IEnumerable<AssociatedObject>>(associations);
            });
        }

        /// <summary>
        /// Works like DeleteAsync but sets the Archived status, and it also removes the task from
        /// favourites after saving.
        /// </summary>
        public async Task ArchiveAsync(int id, UserPrincipalities userPrincipalities)
        {
            var task = await Context.TblScheduledTask.Where(x => x.lScheduledTaskID == id)
                                                     .FirstOrDefaultAsync().ConfigureAwait(false);
            task.lUpdateUserID = (int)userPrincipalities.GetUpdateDesktopUserId();
            task.lStatusID = (byte)BOL.Domain.Enums.Objects.Status.Archived;
            await Context.SaveChangesAsync().ConfigureAwait(false);
            Context.RemoveFromFavourites("STASK", id);
        }

        /// <summary>
        /// Sets the status back to Active and records the acting user; unlike delete and archive,
        /// it does not touch favourites.
        /// </summary>
        public async Task RestoreAsync(int id, UserPrincipalities userPrincipalities)
        {
            var task = await Context.TblScheduledTask.Where(x => x.lScheduledTaskID == id)
                                                     .FirstOrDefaultAsync().ConfigureAwait(false);
            task.lUpdateUserID = (int)userPrincipalities.GetUpdateDesktopUserId();
            task.lStatusID = (byte)BOL.Domain.Enums.Objects.Status.Active;
            await Context.SaveChangesAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// Returns null when no task has this exact name; if several share it, whichever row the
        /// query returns first is mapped.
        /// </summary>
        public async Task<ScheduledTask> GetScheduledTaskByNameAsync(string name)
        {
            ScheduledTask task = null;
            var scheduledTask = await Context.TblScheduledTask
                                             .Where(x => x.sTaskName == name)
                                             .FirstOrDefaultAsync().ConfigureAwait(false);
            if (scheduledTask != null)
            {
                task = _mapper.Map<ScheduledTask>(scheduledTask);
            }
            return task;
        }

        /// <summary>
        /// Pauses a task by giving it a fixed stop at the current local time and turning off the
        /// fixed start.
        /// </summary>
        public async Task PauseAsync(int scheduleTaskId)
        {
            var scheduledTask = await Context.TblScheduledTask
                                             .Where(x => x.lScheduledTaskID == scheduleTaskId)
                                             .FirstOrDefaultAsync().ConfigureAwait(false);
            scheduledTask.dtStop = DateTime.Now;
            scheduledTask.bStartFromFixedDate = false;
            scheduledTask.bStopAtFixedDate = true;
            await Context.SaveChangesAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// The reverse of PauseAsync: a fixed start at the current local time, no fixed stop, and a
        /// cleared last run time.
        /// </summary>
        public async Task ResumeAsync(int scheduleTaskId)
        {
            var scheduledTask = await Context.TblScheduledTask
                                             .Where(x => x.lScheduledTaskID == scheduleTaskId)
                                             .FirstOrDefaultAsync().ConfigureAwait(false);
            scheduledTask.dtStart = DateTime.Now;
            scheduledTask.bStartFromFixedDate = true;
            scheduledTask.bStopAtFixedDate = false;
            // The last run time is cleared along with the new start, so a resumed task carries no
            // last run from before the pause.
            scheduledTask.dtLastRun = null;
            await Context.SaveChangesAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// Saves scheduled task in db. If insert, new id is set to given object
        /// </summary>
        /// <param name="scheduleTask"></param>
        /// <param name="userPrincipalities"></param>
        /// <returns></returns>
        public Task<int> SaveAsync(ScheduledTask scheduleTask, UserPrincipalities userPrincipalities)
        {
            // Saves the task fields and then matches its recipient links to
            // scheduleTask.Recipients; the return value is whatever ScheduledTaskSave returns, for
            // both inserts and updates.
            return AsyncHelper.Async(() =>
            {
                // The task save and every contact add or remove share this transaction; if
                // anything throws before Commit, disposing it without a commit rolls all of them
                // back.
                using (var transaction = Context.Database.BeginTransaction())
                {
                    // For a new task (Id not above 0), the returned value is used below as the new
                    // id; a null ReportFormat is passed as null, and any other value as its int.
                    var result = Context.ScheduledTaskSave(scheduleTask.Id,
                                                            scheduleTask.TaskName,
                                                            userPrincipalities.GetUpdateDesktopUserId(),
                                                            scheduleTask.Comment,
                                                            scheduleTask.HasPredefinedStartDate,
                                                            scheduleTask.HasPredefinedEndDate,
                                                            scheduleTask.StartDate.HasValue ? scheduleTask.StartDate.Value : (DateTime?)null,
                                                            scheduleTask.StopDate.HasValue ? scheduleTask.StopDate.Value : (DateTime?)null,
                                                            scheduleTask.Frequency,
                                                            (int)scheduleTask.FrequencyUnit,
                                                            scheduleTask.DestinationType,
                                                            scheduleTask.BaseFileLocation,
                                                            scheduleTask.OverwriteMode,
                                                            (int)scheduleTask.ContentType,
                                                            scheduleTask.ReportFormat != null ? (int?)scheduleTask.ReportFormat.GetValueOrDefault() : null,
                                                            scheduleTask.Report,
                                                            scheduleTask.ExportId,
                                                            scheduleTask.SelectionID,
                                                            scheduleTask.EmailSubject,
                                                            scheduleTask.EmailBody,
                                                            scheduleTask.LastRun,
                                                            scheduleTask.SkipNoData,
                                                            scheduleTask.SkipNoBreaches,
                                                            scheduleTask.LatestData,
                                                            scheduleTask.SkipNoNewData,
                                                            scheduleTask.LabExportRange,
                                                            scheduleTask.LabExportRangeUnit,
                                                            scheduleTask.MonitoringScheduleID,
                                                            scheduleTask.IsTaskTracking,
                                                            scheduleTask.TaskDelay,
                                                            scheduleTask.TaskDelayUnits,
                                                            scheduleTask.AssignedContactId,
                                                            scheduleTask.ExportFileName,
                                                            scheduleTask.EscalationContactId,
                                                            scheduleTask.EscalationSubject,
                                                            scheduleTask.EscalationMessage,
                                                            scheduleTask.IsNonRecurring,
                                                            scheduleTask.LinkedScheduledTaskId,
                                                            scheduleTask.LinkedTaskOffset,
                                                            scheduleTask.LinkedTaskOffsetUnitId,
                                                            scheduleTask.LinkedTaskOffsetType
                                                            );

                    var existingContacts = new List<int>();
                    var savingContacts = new List<int>();
                    // With null Recipients, savingContacts stays empty, so an existing task loses
                    // all its recipient links and a new one gets none.
                    if (scheduleTask.Recipients != null)
                    {
                        savingContacts = scheduleTask.Recipients.Select(x => x.Id).ToList();
                    }
                    // An Id above zero means the task already existed, so its current recipient
                    // links are loaded for comparison.
                    if (scheduleTask.Id > 0)
                    {
                        var st = Context.TblScheduledTask.Include(x => x.tblScheduledTask_EmailAddresses)
                                        .ThenInclude(x => x.tblContact)
                                        .FirstOrDefault(x => x.lScheduledTaskID == scheduleTask.Id);

                        existingContacts = st.tblScheduledTask_EmailAddresses.Select(x => x.ContactId).ToList();

                        // Removes links the caller no longer wants. Example: existing [4, 7] and
                        // saving [7, 9] remove 4, add 9 in the loop below, and leave 7 as it is.
                        foreach (var id in existingContacts.Where(x => !savingContacts.Contains(x)))
                        {
                            Context.ScheduledTaskRemoveContact(scheduleTask.Id, id);
                        }
                    }
                    else
                    {
                        // The new id is written back onto the caller's object before the add loop,
                        // which links contacts using scheduleTask.Id.
                        scheduleTask.Id = result;
                    }

                    // Adds only contacts not already linked; for a new task existingContacts is
                    // empty, so every recipient is added.
                    foreach (var id in savingContacts.Where(x => !existingContacts.Contains(x)))
                    {
                        Context.ScheduledTaskAddContact(scheduleTask.Id, id);
                    }

                    // Committed only after the task save and all link changes have run, so they
                    // take effect together.
                    transaction.Commit();
                    return result;
                }
            });
        }
        #endregion
    }
}
