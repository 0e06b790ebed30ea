/*
 * Reads, saves, deletes and restores monitoring schedules through the data context, and turns the
 * context's results into domain objects. Most public methods wrap one synchronous context call in
 * AsyncHelper.Async and hand the raw result to the injected AutoMapper instance. Queries scoped to
 * a user all take the same four values from UserPrincipalities: user id, the role name resolved
 * for the context's DatabaseId, group ids and desktop user id. AddAsync and UpdateAsync share
 * SaveMonitoringSchedule, which flattens the domain object into one positional context call.
 * GetMonitoringScheduleByIdAsync is the exception: it awaits an Entity Framework Core query
 * directly.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Domain.MonitoringSchedules;
using RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules;
using RENBEBEX.DAL.Entities.MonitoringSchedules;
using RENBEBEX.DAL.Results.Objects;
using Ninject;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;
using Microsoft.EntityFrameworkCore;
using RENBEBEX.DAL.Results.MonitoringSchedules;
using DomainFrequency = RENBEBEX.BOL.Domain.Enums.MonitoringSchedules.Frequency;
using DomainFrequencyUnit = RENBEBEX.BOL.Domain.Enums.MonitoringSchedules.FrequencyUnit;
using DomainGridMode = RENBEBEX.BOL.Domain.Enums.MonitoringSchedules.GridMode;

namespace RENBEBEX.DAL.Repositories.MonitoringSchedules
{
    /// <summary>
    /// Repository over the shared Context inherited from BaseRepository. It keeps no state of its
    /// own beyond the mapper, so each call depends only on its arguments, the context and the
    /// current culture.
    /// </summary>
    public class MonitoringScheduleRepository : BaseRepository, IMonitoringScheduleRepository
    {
        #region Private Fields

        /// <summary>
        /// Turns context result rows into domain types, hierarchy items, associated objects or
        /// id/name pairs. Each read method picks its target type at the call site.
        /// </summary>
        private readonly IMapper _mapper;


        #endregion
        #region Constructors

        /// <summary>
        /// The lazily created context goes straight to the base class, so building the repository
        /// does not by itself create the context.
        /// </summary>
        public MonitoringScheduleRepository(Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext)
        {
            _mapper = mapper;
        }


        #endregion
        #region Public Methods

        /// <summary>
        /// Save a Monitoring Schedule
        /// </summary>
        /// <param name="monitoringSchedule"></param>
        /// <param name="userPrincipalities"></param>
        /// <returns></returns>
        public Task<int> AddAsync(BOL.Domain.MonitoringSchedules.MonitoringSchedule monitoringSchedule, UserPrincipalities userPrincipalities)
        {
            // Adding and updating run the same save path. The returned int is whatever the
            // context's save method returns.
            return AsyncHelper.Async(() =>
            {
                return SaveMonitoringSchedule(monitoringSchedule, userPrincipalities);
            });
        }

        /// <summary>
        /// Delete a monitoring schedule
        /// </summary>
        /// <param name="monitoringScheduleId"></param>
        /// <param name="userPrincipalities"></param>
        /// <returns></returns>
        public Task DeleteAsync(int monitoringScheduleId, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                // The schedule is deleted first and then removed from favourites, using the
                // literal type code together with the id. Both calls run in order in one task, so
                // if the delete throws, the favourites call is never made.
                Context.DeleteMonitoringSchedule(monitoringScheduleId, userPrincipalities.GetUpdateDesktopUserId());
                Context.RemoveFromFavourites("MONSC", monitoringScheduleId);
            });
        }

        /// <summary>
        /// Restore a deleted Monitoring Schedule
        /// </summary>
        /// <param name="monitoringScheduleId"></param>
        /// <param name="userPrincipalities"></param>
        /// <returns></returns>
        public Task RestoreAsync(int monitoringScheduleId, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                // Restore makes only the restore call. It adds nothing back to favourites, so an
                // entry that DeleteAsync removed stays removed.
                Context.RestoreMonitoringSchedule(monitoringScheduleId, userPrincipalities.GetUpdateDesktopUserId());
            });
        }

        /// <summary>
        /// Returns all Monitoring Schedules for the given user
        /// </summary>
        /// <param name="userPrincipalities"></param>
        /// <returns></returns>
        public Task<IEnumerable<BOL.Domain.MonitoringSchedules.MonitoringSchedule>> GetAllAsync(UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                // CurrentCultureName goes first, then the user identity. GetRole is resolved
                // against this context's DatabaseId, so the same user can pass a different role
                // name depending on which database the context targets.
                var monitoringSchedules = Context.GetMonitoringSchedulesForUser(CurrentCultureName, userPrincipalities.GetUserId(), userPrincipalities.GetRole(Context.DatabaseId).RoleName, userPrincipalities.GetUserGroupIds(), userPrincipalities.GetDesktopUserId());
                return _mapper.Map<IEnumerable<BOL.Domain.MonitoringSchedules.MonitoringSchedule>>(monitoringSchedules);
            });
        }

        /// <summary>
        /// Get Monitoring Schedule by Id
        /// </summary>
        /// <param name="monitoringScheduleId"></param>
        /// <returns></returns>
        public Task<BOL.Domain.MonitoringSchedules.MonitoringSchedule> GetAsync(int monitoringScheduleId)
        {
            return AsyncHelper.Async(() =>
            {
                // Lookup by id takes no UserPrincipalities, so no user, role or group values are
                // passed here, unlike GetAllAsync.
                var monitoringSchedule = Context.GetMonitoringSchedule(monitoringScheduleId, CurrentCultureName);
                return _mapper.Map<BOL.Domain.MonitoringSchedules.MonitoringSchedule>(monitoringSchedule);
            });
        }

        /// <summary>
        /// Get Monitoring Schedule by name
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public Task<BOL.Domain.MonitoringSchedules.MonitoringSchedule> GetByNameAsync(string name)
        {
            return AsyncHelper.Async(() =>
            {
                // The trimmed value replaces the captured parameter before the query, so "  Site A
                // " is matched as "Site A" with plain equality. A null name throws inside the task
                // at Trim. With no match, null is handed to the mapper; with duplicates, the first
                // row the query returns is used, because no ordering is applied.
                name = name.Trim();
                var monitoringSchedule = Context.MonitoringSchedules.FirstOrDefault(x => x.Name == name);
                return _mapper.Map<BOL.Domain.MonitoringSchedules.MonitoringSchedule>(monitoringSchedule);
            });
        }

        /// <summary>
        /// Returns all deleted Monitoring Schedules for the given user
        /// </summary>
        /// <param name="userPrincipalities"></param>
        /// <returns></returns>
        public Task<IEnumerable<BOL.Domain.MonitoringSchedules.MonitoringSchedule>> GetDeletedAsync(UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                // Scoped by the same four user values as GetAllAsync, but no culture name is
                // passed for deleted schedules.
                var monitoringSchedule = Context.GetDeletedMonitoringSchedules(userPrincipalities.GetUserId(), userPrincipalities.GetRole(Context.DatabaseId).RoleName, userPrincipalities.GetUserGroupIds(), userPrincipalities.GetDesktopUserId());
                return _mapper.Map<IEnumerable<BOL.Domain.MonitoringSchedules.MonitoringSchedule>>(monitoringSchedule);
            });
        }

        /// <summary>
        /// Get Monitoring Schedule that have deleted scheduled visits associated with
        /// </summary>
        /// <returns></returns>
        public Task<IEnumerable<KeyValuePair<int, string>>> GetWithDeletedVisitsAsync(UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                // The result rows are mapped into id/name pairs rather than full schedules, so
                // callers get only the key and display text.
                var x = Context.GetMonitoringSchedulesWithDeletedVisits(userPrincipalities.GetUserId(), userPrincipalities.GetRole(Context.DatabaseId).RoleName, userPrincipalities.GetUserGroupIds(), userPrincipalities.GetDesktopUserId());
                return _mapper.Map<IEnumerable<KeyValuePair<int, string>>>(x);
            });
        }

        /// <summary>
        /// Returns a list of associated objects
        /// </summary>
        /// <param name="monitoringScheduleId"></param>
        /// <returns></returns>
        public Task<IEnumerable<AssociatedObject>> GetAssociationsAsync(int monitoringScheduleId)
        {
            return AsyncHelper.Async(() =>
            {
                // Takes only the schedule id, with no user scoping. The association rows are
                // mapped to AssociatedObject.
                var associatedObjects = Context.GetMonitoringSchedulesAssociations(monitoringScheduleId);
                return _mapper.Map<IEnumerable<AssociatedObject>>(associatedObjects);
            });
        }

        public Task<double> GetMaxSampleDelayAsync(BOL.Domain.MonitoringSchedules.MonitoringScheduleFrequency monitoringScheduleFrequency)
        {
            return AsyncHelper.Async(() =>
            {
                // Each enum is cast to a nullable int before the call, so a null Frequency or
                // CustomFrequencyUnit reaches the context as null rather than 0. The double comes
                // back from the context unchanged, with no mapping.
                return Context.GetMonitoringScheduleMaxSampleDelay(monitoringScheduleFrequency.ParentId, (int?)monitoringScheduleFrequency.Frequency, monitoringScheduleFrequency.CustomFrequency, (int?)monitoringScheduleFrequency.CustomFrequencyUnit);
            });
        }

        /// <summary>
        /// Returns a specific Monitoring Schedule
        /// </summary>
        /// <param name="scheduleId"></param>
        /// <returns></returns>
        public async Task<BOL.Domain.MonitoringSchedules.MonitoringSchedule> GetMonitoringScheduleByIdAsync(long scheduleId)
        {
            // A direct async EF Core query rather than AsyncHelper. ConfigureAwait(false) means
            // the continuation does not need the caller's synchronization context. The long id is
            // compared to the entity Id, and when no row matches, result is null and that null
            // goes to the mapper.
            var result = await Context.MonitoringSchedules.Where(x => x.Id == scheduleId).FirstOrDefaultAsync().ConfigureAwait(false);

            return (_mapper.Map<BOL.Domain.MonitoringSchedules.MonitoringSchedule>(result));
        }

        /// <summary>
        /// Returns Monitoring Schedules for a given Condition
        /// </summary>
        /// <param name="conditionId"></param>
        /// <returns></returns>
        public Task<IEnumerable<BOL.Domain.MonitoringSchedules.MonitoringSchedule>> GetByConditionAsync(int conditionId)
        {
            return AsyncHelper.Async(() =>
            {
                // Links from the stored procedure are filtered to the monitoring schedule type and
                // materialized with ToList before any schedule lookups run. Then each link gets
                // its own FirstOrDefault query. For example, three links of which two are
                // schedules give two lookups. A link whose ObjectID matches no schedule leaves a
                // null element in the list passed to the mapper.
                var q = Context.sproc_Obligation_Condition_ListLinks(conditionId)
                    .Where(x => x.lTypeID == (int)BOL.ClientData.Obligations.ObligationConditionType.MonitoringSchedule).ToList()
                    .Select(x => Context.MonitoringSchedules.FirstOrDefault(y => y.Id == x.ObjectID)).ToList();

                // The list keeps link order and may repeat a schedule if the procedure returns the
                // same ObjectID twice.
                return _mapper.Map<IEnumerable<BOL.Domain.MonitoringSchedules.MonitoringSchedule>>(q);

            });
        }

        /// <summary>
        /// Returns Monitoring Schedules that are not part of the given condition
        /// </summary>
        /// <param name="conditionId"></param>
        /// <returns></returns>
        public Task<IEnumerable<BOL.Domain.MonitoringSchedules.MonitoringSchedule>> GetNotInConditionAsync(int conditionId)
        {
            return AsyncHelper.Async(() =>
            {
                // Only the ObjectIDs of links of the monitoring schedule type are collected. Links
                // of other types do not exclude anything below.
                var linked = Context.sproc_Obligation_Condition_ListLinks(conditionId).Where(y => y.lTypeID == (int)BOL.ClientData.Obligations.ObligationConditionType.MonitoringSchedule).Select(x => x.ObjectID).ToList();
                // Candidates are limited to schedules that are active by StatusId, not flagged
                // Deleted, and not completeness checkers. Any schedule failing one of these tests
                // never appears in the result, linked or not.
                var inUse = Context.MonitoringSchedules.Where(x => x.StatusId == (int)StatusState.Active && x.Deleted == false && x.CompletenessChecker == false).Select(x => x.Id).ToList();

                // Except is a set difference that also removes duplicates. For example, candidates
                // {1, 2, 3} and linked {2} leave {1, 3}.
                var unusedIds = inUse.Except(linked);

                // Full rows for the remaining ids are fetched in a second query, because the
                // earlier query only projected ids.
                var q = Context.MonitoringSchedules.Where(x => unusedIds.Any(y => y == x.Id)).ToList();

                return _mapper.Map<IEnumerable<BOL.Domain.MonitoringSchedules.MonitoringSchedule>>(q);

            });
        }

        public Task<IEnumerable<BOL.Domain.MonitoringSchedules.MonitoringSchedule>> GetAllBySelectionIdAsync(int selectionId)
        {
            return AsyncHelper.Async(() =>
            {
                // The listing by selection comes from a stored procedure given the selection id
                // and the culture name. It is not scoped to a user.
                var monitoringSchedules = Context.usp_MonitoringSchedule_ListBySelection(selectionId, CurrentCultureName);

                return _mapper.Map<IEnumerable<BOL.Domain.MonitoringSchedules.MonitoringSchedule>>(monitoringSchedules);
            });
        }

        /// <summary>
        /// Get Mnitoring Schedules by obligation id
        /// </summary>
        /// <param name="obligationId"></param>
        /// <param name="userPrincipalities"></param>
        /// <returns></returns>
        public Task<IEnumerable<BOL.Domain.MonitoringSchedules.MonitoringSchedule>> GetAllByObligationIdAsync(int obligationId, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                // The obligation listing is scoped to a user: the obligation id and culture come
                // first, then the usual four user values.
                var result = Context.usp_MonitoringSchedule_ListByObligation(obligationId, CurrentCultureName, userPrincipalities.GetUserId(), userPrincipalities.GetRole(Context.DatabaseId).RoleName, userPrincipalities.GetUserGroupIds(), userPrincipalities.GetDesktopUserId());

                return _mapper.Map<IEnumerable<BOL.Domain.MonitoringSchedules.MonitoringSchedule>>(result);
            });
        }

        /// <summary>
        /// Get Monitoring Schedules by mode
        /// </summary>
        /// <param name="mode"></param>
        /// <param name="dataSourceId"></param>
        /// <param name="userPrincipalities"></param>
        /// <returns></returns>
        public Task<IEnumerable<int>> GetByModeAsync(int mode, int dataSourceId, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                // Only lMonitoringScheduleId is projected, so callers get bare ids and the mapper
                // is not used. The meaning of the mode integer is left to the context method.
                var result = Context.GetMonitoringSchedulesByMode(mode, dataSourceId, userPrincipalities.GetUserId(), userPrincipalities.GetRole(Context.DatabaseId).RoleName, userPrincipalities.GetUserGroupIds(), userPrincipalities.GetDesktopUserId()).Select(x => x.lMonitoringScheduleId);

                return result;
            });
        }

        /// <summary>
        /// Get all Historic Monitoring Schedules under a particular folder
        /// </summary>
        /// <param name="userPrincipalities"></param>
        /// <param name="folderId"></param>
        /// <returns></returns>
        public Task<IEnumerable<KeyValuePair<int, string>>> GetHistoricAsync(UserPrincipalities userPrincipalities, int folderId)
        {
            return AsyncHelper.Async(() =>
            {
                // Historic schedules in a folder take the culture name first and the folder id
                // last, after the user values.
                var result = Context.GetHistoricMonitoringSchedulesInFolder(CurrentCultureName, userPrincipalities.GetUserId(), userPrincipalities.GetRole(Context.DatabaseId).RoleName, userPrincipalities.GetUserGroupIds(), userPrincipalities.GetDesktopUserId(), folderId);
                return _mapper.Map<IEnumerable<KeyValuePair<int, string>>>(result);
            });
        }

        /// <summary>
        /// Get all Ad Hoc Monitoring Schedules under a particular folder
        /// </summary>
        /// <param name="userPrincipalities"></param>
        /// <param name="folderId"></param>
        /// <returns></returns>
        public Task<IEnumerable<KeyValuePair<int, string>>> GetAdHocAsync(UserPrincipalities userPrincipalities, int folderId)
        {
            return AsyncHelper.Async(() =>
            {
                // Unlike GetHistoricAsync, the ad hoc lookup passes no culture name, only the user
                // values and the folder id.
                var result = Context.GetAdHocMonitoringSchedulesInFolder(userPrincipalities.GetUserId(), userPrincipalities.GetRole(Context.DatabaseId).RoleName, userPrincipalities.GetUserGroupIds(), userPrincipalities.GetDesktopUserId(), folderId);
                return _mapper.Map<IEnumerable<KeyValuePair<int, string>>>(result);
            });
        }

        /// <summary>
        /// Get a list of possible parents for a Monitoring Schedule
        /// </summary>
        /// <param name="searchParameters"></param>
        /// <returns></returns>
        public Task<IEnumerable<KeyValuePair<int, string>>> GetPossibleParentsAsync(ParentSearch searchParameters)
        {
            return AsyncHelper.Async(() =>
            {
                // Frequency and CustomFrequencyUnit are cast to plain int here, not int?, so the
                // context always receives a number for them. Rows whose lMonitoringScheduleId is 0
                // are dropped before mapping, so only non-zero ids appear in the returned pairs.
                var possibleParents = Context.GetPossibleParentMonitoringSchedules(searchParameters.MonitoringScheduleId, searchParameters.MonitoringScheduleFolderId, (int)searchParameters.Frequency, searchParameters.CustomFrequency, (int)searchParameters.CustomFrequencyUnit);
                return _mapper.Map<IEnumerable<KeyValuePair<int, string>>>(possibleParents.Where(x => x.lMonitoringScheduleId != 0));
            });
        }

        /// <summary>
        /// Get the top Monitoring Schedule in the tree, following the parents
        /// </summary>
        /// <param name="monitoringScheduleId"></param>
        /// <returns></returns>
        public Task<BOL.Domain.MonitoringSchedules.MonitoringSchedule> GetFirstInHierarchyAsync(int monitoringScheduleId)
        {
            return AsyncHelper.Async(() =>
            {
                // The walk up the parent chain to the top schedule happens inside the context
                // method. This method only passes the id and culture and maps the single row it
                // gets back.
                var monitoringSchedules = Context.GetMonitoringScheduleFirstParent(monitoringScheduleId, CurrentCultureName);
                return _mapper.Map<BOL.Domain.MonitoringSchedules.MonitoringSchedule>(monitoringSchedules);
            });
        }

        /// <summary>
        /// Get both a Monitoring Schedule and Scheduled Visits hierarchy where items are in multiple folders
        /// </summary>
        /// <returns></returns>
        public Task<IEnumerable<KeyValuePair<int, string>>> GetHierarchyItemsInMultipleFoldersAsync()
        {
            return AsyncHelper.Async(() =>
            {
                // Takes no id and no user, only the culture, so the result covers every hierarchy
                // the context finds spread over several folders.
                var monitoringSchedules = Context.GetMonitoringScheduleHierarchyItemsInDifferentFolders(CurrentCultureName);
                return _mapper.Map<IEnumerable<KeyValuePair<int, string>>>(monitoringSchedules);
            });
        }

        /// <summary>
        /// Reorder all Monitoring Schedules and Scheduled Visits in a hierarchy
        /// </summary>
        /// <param name="monitoringScheduleId"></param>
        /// <param name="userPrincipalities"></param>
        /// <returns></returns>
        public Task ReorderObjectsAsync(int monitoringScheduleId, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                // The reorder runs as one context call, with the updating desktop user id passed
                // alongside the schedule id.
                Context.ReorderObjectsInMonitoringScheduleHierarchy(monitoringScheduleId, userPrincipalities.GetUpdateDesktopUserId());
            });
        }

        /// <summary>
        /// Synchronise all dependant Monitoring Schedules
        /// </summary>
        /// <param name="monitoringScheduleId"></param>
        /// <param name="fromDate"></param>
        /// <returns></returns>
        public Task SynchroniseSchedulesAsync(int monitoringScheduleId, DateTime fromDate)
        {
            return AsyncHelper.Async(() =>
            {
                // Synchronising passes the schedule id and start date only, with no user id,
                // unlike the other write operations here.
                Context.SynchroniseSchedules(monitoringScheduleId, fromDate);
            });
        }

        /// <summary>
        /// Update Monitoring Schedule
        /// </summary>
        /// <param name="monitoringSchedule"></param>
        /// <param name="userPrincipalities"></param>
        /// <returns></returns>
        public Task<int> UpdateAsync(BOL.Domain.MonitoringSchedules.MonitoringSchedule monitoringSchedule, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                // Same body as AddAsync, so the add and update paths cannot drift apart.
                return SaveMonitoringSchedule(monitoringSchedule, userPrincipalities);
            });
        }

        public Task<IEnumerable<MonitoringScheduleHierarchyItem>> GetHierarchyAsync(int monitoringScheduleId)
        {
            return AsyncHelper.Async(() =>
            {
                // Rows for the whole hierarchy come back from one context call with the culture
                // name and are mapped to MonitoringScheduleHierarchyItem.
                var hierarchy = Context.GetMonitoringScheduleHierarchy(monitoringScheduleId, CurrentCultureName);

                return _mapper.Map< IEnumerable< MonitoringScheduleHierarchyItem>>( hierarchy);
            });
        }

        #endregion
        #region Private Methods

        /// <summary>
        /// Shared by AddAsync and UpdateAsync. It performs no checks of its own and returns the
        /// context's int unchanged.
        /// </summary>
        private int SaveMonitoringSchedule(BOL.Domain.MonitoringSchedules.MonitoringSchedule monitoringSchedule, UserPrincipalities userPrincipalities)
        {
            // The arguments are positional, and many share a type (bool, string, int?), so their
            // order must match the context method exactly or values silently land in the wrong
            // parameter. VariableManagementMode becomes three flags. For example, Simple gives
            // true, false, false; FullImport gives true, true, false; SchedulePerVisit gives
            // false, false, true (the third flag comes later in the list); any other mode gives
            // all false. The negation of IsActive is passed. Unit and offset enums cast to byte
            // must fit 0 to 255, and only the two SendSamplingComplete strings turn null into
            // empty.
            return Context.SaveMonitoringSchedule(
                monitoringSchedule.Id,
                monitoringSchedule.Name,
                monitoringSchedule.Comment,
                monitoringSchedule.Start,
                (int?)monitoringSchedule.Frequency,
                monitoringSchedule.CustomFrequency,
                (int?)monitoringSchedule.CustomFrequencyUnit,
                monitoringSchedule.SampleDelay,
                (int?)monitoringSchedule.SampleDelayUnits,
                monitoringSchedule.AnalysisDelay,
                (int?)monitoringSchedule.AnalysisDelayUnits,
                monitoringSchedule.LastVisit,
                monitoringSchedule.NextVisit,
                monitoringSchedule.SampleReference,
                monitoringSchedule.SendReminder,
                monitoringSchedule.ReminderDelay,
                (int?)monitoringSchedule.ReminderDelayUnits,
                monitoringSchedule.SendStatusReport,
                monitoringSchedule.StatusReportDelay,
                (int?)monitoringSchedule.StatusReportDelayUnits,
                monitoringSchedule.SendMissingSamples,
                monitoringSchedule.SendMissingResults,
                !monitoringSchedule.IsActive,
                monitoringSchedule.NextVisitManual,
                monitoringSchedule.PercentageToComplete,
                monitoringSchedule.ProjectNumber,
                monitoringSchedule.FastTrack,
                monitoringSchedule.SampleMatrix,
                monitoringSchedule.Hazardous,
                monitoringSchedule.IsAdHoc,
                monitoringSchedule.VariableManagementMode == DomainGridMode.Simple || monitoringSchedule.VariableManagementMode == DomainGridMode.FullImport,
                monitoringSchedule.VariableManagementMode == DomainGridMode.FullImport,
                monitoringSchedule.AutomaticSampleRefs,
                userPrincipalities.GetUpdateDesktopUserId(),
                monitoringSchedule.Update,
                monitoringSchedule.VariableManagementMode == DomainGridMode.SchedulePerVisit,
                monitoringSchedule.AllSampleTypes,
                monitoringSchedule.MicroVisit,
                monitoringSchedule.UsePercentageForReplicates,
                monitoringSchedule.ExpectAllSampleTypes,
                monitoringSchedule.ReminderMessage,
                monitoringSchedule.ReminderSubject,
                monitoringSchedule.MissingSampleMessage,
                monitoringSchedule.MissingSampleSubject,
                monitoringSchedule.MissingResultsMessage,
                monitoringSchedule.MissingResultsSubject,
                monitoringSchedule.StatusReportMessage,
                monitoringSchedule.StatusReportSubject,
                monitoringSchedule.AssignedDateFromPreviousVisit,
                monitoringSchedule.IsCompletenessChecker,
                monitoringSchedule.DataFrequency,
                (byte)monitoringSchedule.DataFrequencyUnit,
                monitoringSchedule.ImportDelay,
                (byte)monitoringSchedule.ImportDelayUnit,
                monitoringSchedule.ParentId,
                monitoringSchedule.AutoReactivation,
                monitoringSchedule.AutoReactivationContactId,
                (byte)monitoringSchedule.InitialOffset,
                monitoringSchedule.OffsetDayOfMonth,
                monitoringSchedule.OffsetDayOfWeek,
                monitoringSchedule.OffsetWeek,
                monitoringSchedule.SendSamplingComplete,
                string.IsNullOrEmpty(monitoringSchedule.SendSamplingCompleteMessage) ? string.Empty : monitoringSchedule.SendSamplingCompleteMessage,
                string.IsNullOrEmpty(monitoringSchedule.SendSamplingCompleteSubject) ? string.Empty : monitoringSchedule.SendSamplingCompleteSubject,
                monitoringSchedule.AutoComplete,
                monitoringSchedule.FieldReportSubject,
                monitoringSchedule.FieldReportBody);
        }

        #endregion
    }
}
