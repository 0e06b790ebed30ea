/*
 * Decides, per object, whether a user may open it, and writes that answer onto associated-object
 * responses or audit log entries. Each check runs in up to three stages. CheckUsersRole gates on
 * the supervisor flag, then a feature check through _featureCheckManager uses a FeatureCode chosen
 * by object type. For some types a per-object check follows. That last stage matches the id
 * against a list that a CheckAndLoad method fetched once and kept in _cachedAccessList, or asks
 * the object permission manager when no list is stored for the type. The list cache lasts as long
 * as the instance and nothing here clears it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using RENBEBEX.BOL.DI;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Managers.Selections;
using RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Obligations;
using RENBEBEX.BOL.Interfaces.Repositories.Data.ScheduledTasks;
using RENBEBEX.BOL.Interfaces.Services.Security;
using RENBEBEX.PrinoNex.Interfaces.Managers.Security;
using IObjectAccessManager = RENBEBEX.PrinoNex.Interfaces.Managers.Security.IObjectAccessManager;
using RENBEBEX.PrinoNex.Models.Responses.Objects;
using JetBrains.Annotations;

// ReSharper disable TooManyDependencies

namespace RENBEBEX.PrinoNex.Managers.Security;

public class ObjectAccessManager : IObjectAccessManager
{
    private readonly IObjectPermissionsAccessManager _objectPermisionsAccessManager;
    private readonly IFeatureCheckManager _featureCheckManager;
    private readonly IRoleChecker _roleChecker;
    private readonly ISelectionManager _selectionManager;
    private readonly IMonitoringScheduleRepository _monitoringScheduleRepository;
    private readonly IObligationRepository _obligationRepository;
    private readonly IScheduledTaskFolderRepository _scheduledTaskFolderRepository;
    /// <summary>
    /// Accessible ids keyed by object type, filled lazily by the CheckAndLoad methods. Only the
    /// WorkflowTaskItem, MonitoringSchedule, Obligation and ScheduledTaskFolder keys are ever
    /// added, each at most once per instance. The ids come from the principalities of the call that
    /// loaded them and are reused by later calls on this instance whatever principalities those
    /// pass.
    /// </summary>
    private readonly Dictionary<ObjectType, IEnumerable<int>> _cachedAccessList = new();

    public ObjectAccessManager(
        IObjectPermissionsAccessManager objectPermisionsAccessManager,
        IFeatureCheckManager featureCheckManager,
        IRoleChecker roleChecker,
        ISelectionManager selectionManager,
        IMonitoringScheduleRepository monitoringScheduleRepository,
        IObligationRepository obligationRepository,
        IScheduledTaskFolderRepository scheduledTaskFolderRepository
    )
    {
        _objectPermisionsAccessManager = objectPermisionsAccessManager;
        _featureCheckManager = featureCheckManager;
        _roleChecker = roleChecker;
        _selectionManager = selectionManager;
        _monitoringScheduleRepository = monitoringScheduleRepository;
        _obligationRepository = obligationRepository;
        _scheduledTaskFolderRepository = scheduledTaskFolderRepository;
    }

    [SingleCallMethod]
    public async Task<IEnumerable<AssociatedObjectResponse>> CheckObjectAccessAsync(IEnumerable<AssociatedObjectResponse> objectResponses, UserPrincipalities userPrincipalities, int databaseId)
    {
        // The supervisor flag is worked out once for the database and shared by every item, since
        // CheckUsersRole needs only this flag and not the principalities.
        var hasSupervisor = _roleChecker.HasSupervisor(userPrincipalities, databaseId);

        // Items are checked one after another, each awaited before the next, so the first item of
        // a cached type loads its id list and later items of that type reuse it. The flag is
        // written onto each item, and the same sequence that was passed in is returned.
        foreach (var associatedObjectResponse in objectResponses)
            associatedObjectResponse.CanBeAccessed = await GetUsersAccessStateAsync(associatedObjectResponse.Type, associatedObjectResponse.Id, userPrincipalities, hasSupervisor).ConfigureAwait(false);

        return objectResponses;
    }

    [SingleCallMethod]
    public async Task<IEnumerable<BOL.Domain.ObjectLog.ObjectAuditLog>> CheckObjectAccessAsync(IEnumerable<BOL.Domain.ObjectLog.ObjectAuditLog> logEntries, UserPrincipalities userPrincipalities, int databaseId)
    {
        // Same flow as the overload above, reading the type and id from each log entry instead.
        var hasSupervisor = _roleChecker.HasSupervisor(userPrincipalities, databaseId);

        foreach (var auditLog in logEntries)
            auditLog.CanBeAccessed = await GetUsersAccessStateAsync(auditLog.ObjectType, auditLog.ObjectId, userPrincipalities, hasSupervisor).ConfigureAwait(false);

        return logEntries;
    }

    /// <summary>
    /// Checks that the users has the requested features and is able to access the provided object.
    /// </summary>
    /// <param name="objectType">The type of object being queried.</param>
    /// <param name="objectId">The Id of the requested object.</param>
    /// <param name="userPrincipalities">A <see cref="UserPrincipalities"/> object.</param>
    /// <param name="hasSupervisor">Is the current user a supervisor?.</param>
    /// <returns>A boolean indicating whether the user has access to the object.</returns>
    public async Task<bool> GetUsersAccessStateAsync(ObjectType objectType, long objectId, UserPrincipalities userPrincipalities, bool hasSupervisor)
    {
        // The role gate comes first, so a false here ends the check without any feature or
        // repository call. For example, a Meter checked for a non-supervisor returns false at
        // once.
        if (!CheckUsersRole(objectType, hasSupervisor))
            return false;

        switch (objectType)
        {
            case ObjectType.LinkedDocument:
                return await CheckUserHasFeatureAsync(userPrincipalities, FeatureCode.AccessMasterDocumentLibrary).ConfigureAwait(false);
            case ObjectType.Meter:
            case ObjectType.MeterGroup:
            case ObjectType.MeterDataFile:
            case ObjectType.MeterGroupDataFile:
            case ObjectType.MeterApiImport:
            case ObjectType.DataImport:
            case ObjectType.DataIntegration:
                return await CheckUserHasFeatureAsync(userPrincipalities, FeatureCode.AccessMeterData).ConfigureAwait(false);
            case ObjectType.Area:
            case ObjectType.Attribute:
            case ObjectType.Regulator:
            case ObjectType.Report:
            case ObjectType.ComplianceForm:
            case ObjectType.Rule:
            case ObjectType.DatabaseConnection:
            case ObjectType.CustomSection:
            case ObjectType.ModuleCreation:
            case ObjectType.ModuleConfiguration:
            case ObjectType.Configuration:
            case ObjectType.Module:
            case ObjectType.Setting:
                return await CheckUserHasFeatureAsync(userPrincipalities, FeatureCode.AccessContentAndConfiguration).ConfigureAwait(false);
            case ObjectType.Question:
            case ObjectType.Response:
                return await CheckUserHasFeatureAsync(userPrincipalities, FeatureCode.AccessSurveys).ConfigureAwait(false);
            case ObjectType.ReportDefinition:
                // Either feature grants access: content and configuration is tried first, and data
                // integration is queried only when that one is missing.
                if (await CheckUserHasFeatureAsync(userPrincipalities, FeatureCode.AccessContentAndConfiguration).ConfigureAwait(false))
                    return true;
                return await CheckUserHasFeatureAsync(userPrincipalities, FeatureCode.AccessDataIntegration).ConfigureAwait(false);
            case ObjectType.MonitoringPoint:
                return await CheckUserHasFeatureAsync(userPrincipalities, FeatureCode.AccessMonitoringSchedules).ConfigureAwait(false);
            case ObjectType.MonitoringSchedule:
                // The feature check runs before the load, so a user without the feature causes no
                // repository read.
                if (await CheckUserHasFeatureAsync(userPrincipalities, FeatureCode.AccessMonitoringSchedules).ConfigureAwait(false) is false)
                    return false;
                await CheckAndLoadMonitoringSchedulesAsync(userPrincipalities).ConfigureAwait(false);
                // Matches the id against the schedule ids just loaded; with a list of [4, 9], id 9
                // gives true and id 5 gives false.
                return await CheckUserHasAccessToObjectAsync(objectType, (int)objectId, userPrincipalities).ConfigureAwait(false);
            case ObjectType.ScheduledTask:
            case ObjectType.ScheduledTaskFolder:
                if (await CheckUserHasFeatureAsync(userPrincipalities, FeatureCode.AccessScheduledTasks).ConfigureAwait(false) is false)
                    return false;
                // The loader fills the ScheduledTaskFolder key only, so a ScheduledTask lookup
                // still goes to the per-object permission manager, while folder lookups are
                // matched against the ids of the folders the user can read.
                await CheckAndLoadScheduledTasksAsync(userPrincipalities).ConfigureAwait(false);
                return await CheckUserHasAccessToObjectAsync(objectType, (int)objectId, userPrincipalities).ConfigureAwait(false);
            case ObjectType.Obligation:
            case ObjectType.ObligationConfiguration:
            case ObjectType.ObligationDateTrigger:
                if (await CheckUserHasFeatureAsync(userPrincipalities, FeatureCode.AccessObligations).ConfigureAwait(false) is false)
                    return false;
                // Only the Obligation key is filled by this loader. An Obligation id is therefore
                // matched against the loaded list, while ObligationConfiguration and
                // ObligationDateTrigger ids still go to the per-object permission manager.
                await CheckAndLoadObligationsAsync(userPrincipalities).ConfigureAwait(false);
                return await CheckUserHasAccessToObjectAsync(objectType, (int)objectId, userPrincipalities).ConfigureAwait(false);
            case ObjectType.SenUser:
            case ObjectType.SenUserGroup:
            case ObjectType.BuildingsFacilitiesObject:
            case ObjectType.DataSourceFile:
                return await CheckUserHasFeatureAsync(userPrincipalities, FeatureCode.AccessSEN).ConfigureAwait(false);
            case ObjectType.WorkflowTaskItem:
                // No feature check is made for this type. Access rests only on the selection keys
                // returned for the user, and CheckUsersRole lets this type through whatever the
                // supervisor flag is.
                await CheckAndLoadSelectionsAsync(userPrincipalities).ConfigureAwait(false);

                return await CheckUserHasAccessToObjectAsync(objectType, (int)objectId, userPrincipalities).ConfigureAwait(false);
            // CheckUsersRole returns false for PublishingSection through its default branch, so
            // this type ends false. The break here also leads to the closing return false.
            case ObjectType.PublishingSection:
                break;
            // Any type not named above is refused.
            default:
                return false;
        }

        return false;
    }

    [MustUseReturnValue("Returns the result of this method. It does NOT set a user's feature permission.")]
    private Task<bool> CheckUserHasFeatureAsync(UserPrincipalities userPrincipalities, FeatureCode featureCode) => _featureCheckManager.HasAccessAsync(userPrincipalities, featureCode);

    /// <summary>
    /// When a list is cached for the type, the answer is a linear search of it with no further
    /// call, and an empty list refuses every id. Without a cached list, the question goes to the
    /// object permission manager for that single id.
    /// </summary>
    [MustUseReturnValue("Returns the result of this method. It does NOT set a user's feature permission.")]
    private Task<bool> CheckUserHasAccessToObjectAsync(ObjectType objectType, int objectId, UserPrincipalities userPrincipalities) => _cachedAccessList.ContainsKey(objectType)
        ? Task.FromResult(_cachedAccessList[objectType].Any(x => x == objectId))
        : _objectPermisionsAccessManager.CheckUserHasObjectPermissionAsync(objectType, objectId, userPrincipalities);

    [MustUseReturnValue("Returns the result of this method. Does NOT modify a user's feature acccess.")]
    private bool CheckUsersRole(ObjectType objectType, bool hasSupervisor)
    {
        switch (objectType)
        {
            case ObjectType.LinkedDocument:
            case ObjectType.Meter:
            case ObjectType.MeterGroup:
            case ObjectType.MeterDataFile:
            case ObjectType.MeterGroupDataFile:
            case ObjectType.Area:
            case ObjectType.Report:
            case ObjectType.MeterApiImport:
            case ObjectType.DataImport:
            case ObjectType.Attribute:
            case ObjectType.Regulator:
            case ObjectType.Rule:
            case ObjectType.DatabaseConnection:
            case ObjectType.CustomSection:
            case ObjectType.DataIntegration:
            case ObjectType.Module:
            case ObjectType.ModuleConfiguration:
            case ObjectType.ModuleCreation:
            case ObjectType.Setting:
            case ObjectType.Configuration:
            case ObjectType.ComplianceForm:
            case ObjectType.MonitoringSchedule:
            case ObjectType.MonitoringPoint:
            case ObjectType.ScheduledTask:
            case ObjectType.ScheduledTaskFolder:
            case ObjectType.SenUser:
            case ObjectType.SenUserGroup:
            case ObjectType.Obligation:
            case ObjectType.BuildingsFacilitiesObject:
            case ObjectType.ObligationConfiguration:
            case ObjectType.ObligationDateTrigger:
            case ObjectType.Response:
            case ObjectType.Question:
            case ObjectType.DataSourceFile:
                return hasSupervisor;
            case ObjectType.WorkflowTaskItem:
            case ObjectType.ReportDefinition:
                return true;
            default:
                return false;
        }
    }

    /// <summary>
    /// Fetches the user's selections once and stores their keys as the WorkflowTaskItem id list;
    /// later calls find the key and skip the fetch.
    /// </summary>
    private async Task CheckAndLoadSelectionsAsync(UserPrincipalities userPrincipalities)
    {
        if (!_cachedAccessList.ContainsKey(ObjectType.WorkflowTaskItem))
        {
            var selections = await _selectionManager.GetForUserAsync(userPrincipalities).ConfigureAwait(false);

            _cachedAccessList.Add(ObjectType.WorkflowTaskItem, selections.Select(x => x.Key).ToList());
        }
    }

    /// <summary>
    /// Stores the ids of the schedules returned for these principalities under MonitoringSchedule,
    /// fetched only on the first call per instance.
    /// </summary>
    private async Task CheckAndLoadMonitoringSchedulesAsync(UserPrincipalities userPrincipalities)
    {
        if (!_cachedAccessList.ContainsKey(ObjectType.MonitoringSchedule))
        {
            var monitoringSchedule = await _monitoringScheduleRepository.GetAllAsync(userPrincipalities).ConfigureAwait(false);

            _cachedAccessList.Add(ObjectType.MonitoringSchedule, monitoringSchedule.Select(x => x.Id).ToList());
        }
    }

    /// <summary>
    /// Stores the obligation ids returned for these principalities under the Obligation key, on
    /// first use only.
    /// </summary>
    private async Task CheckAndLoadObligationsAsync(UserPrincipalities userPrincipalities)
    {
        if (!_cachedAccessList.ContainsKey(ObjectType.Obligation))
        {
            var obligations = await _obligationRepository.GetObligationsAsync(userPrincipalities).ConfigureAwait(false);

            _cachedAccessList.Add(ObjectType.Obligation, obligations.Select(x => x.Id).ToList());
        }
    }

    private async Task CheckAndLoadScheduledTasksAsync(UserPrincipalities userPrincipalities)
    {
        // The list holds folder ids and is stored under the folder key. Only active folders are
        // read, so inactive folders are treated as not accessible.
        if (!_cachedAccessList.ContainsKey(ObjectType.ScheduledTaskFolder))
        {
            var scheduledTasks = await _scheduledTaskFolderRepository.GetAllActiveAsync(userPrincipalities).ConfigureAwait(false);

            // Folder ids are copied into a new list, so the stored value is a filled list rather
            // than the repository's sequence.
            var list = new List<int>();

            foreach (var folder in scheduledTasks)
                list.Add(folder.Id);

            _cachedAccessList.Add(ObjectType.ScheduledTaskFolder, list);
        }
    }
}
