/*
 * Persists and reads monitoring-schedule visit records by wrapping one synchronous data-context
 * call per method in a Task through AsyncHelper.Async. Read methods pass the context's rows to
 * AutoMapper and return domain types such as Visit, CurrentVisit, FilteredVisitRecord or
 * PredictedVisitRecord. Writes pass the acting user from GetUpdateDesktopUserId. User-scoped reads
 * pass the caller's user id, role name for Context.DatabaseId, group ids and desktop user id.
 * AddAsync and UpdateAsync both go through SaveAsync, which flattens a VisitRecord into
 * SaveVisitRecord's positional arguments.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules.Visits;
using RENBEBEX.BOL.Domain.MonitoringSchedules;
using RENBEBEX.BOL.Domain.MonitoringSchedules.Visits;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules;
using RENBEBEX.DAL.Enums;
using RENBEBEX.DAL.Results.MonitoringSchedules;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.MonitoringSchedules;

/// <summary>
/// The lazy context is handed to BaseRepository, and every method here reaches it only through the
/// inherited Context property.
/// </summary>
public class VisitRecordRepository(Lazy<DataDBContext> lazyContext, IMapper mapper, ILogger<VisitRecordRepository> logger) : BaseRepository(lazyContext), IVisitRecordRepository
{
    private readonly IMapper _mapper = mapper;
    private readonly ILogger<VisitRecordRepository> _logger = logger;

    /// <summary>
    /// AddAsync and UpdateAsync both call SaveAsync, so the insert-or-update choice is not made
    /// here. visitRecord.Id is passed through unchanged, and the int is whatever SaveVisitRecord
    /// returns.
    /// </summary>
    public Task<int> AddAsync(VisitRecord visitRecord, UserPrincipalities userPrincipalities)
    {
        return SaveAsync(visitRecord, userPrincipalities);
    }

    public Task DeleteAsync(int visitRecordId, UserPrincipalities userPrincipalities)
    {
        // Both context calls run in one delegate, so if DeleteVisitRecord throws,
        // RemoveFromFavourites is not reached.
        return AsyncHelper.Async(() =>
        {
            Context.DeleteVisitRecord(visitRecordId, userPrincipalities.GetUpdateDesktopUserId());
            // Favourites are keyed by the "VISIT" type string together with the visit record id.
            Context.RemoveFromFavourites("VISIT", visitRecordId);
        });
    }

    public Task RestoreAsync(int visitRecordId, UserPrincipalities userPrincipalities)
    {
        return AsyncHelper.Async(() =>
        {
            Context.RestoreVisitRecord(visitRecordId, userPrincipalities.GetUpdateDesktopUserId());
        });
    }

    public Task<int> CreateVisitOnAsync(UserPrincipalities userPrincipalities, int monitoringScheduleId, DateTime visitDate)
    {
        // Returns CopyVisitRecord's int result for the given schedule and date, stamped with the
        // acting user.
        return AsyncHelper.Async(() => Context.CopyVisitRecord(monitoringScheduleId, visitDate, userPrincipalities.GetUpdateDesktopUserId()));
    }

    public Task DeleteFutureVisitsAsync(int monitoringScheduleId, DateTime fromDate)
    {
        // Unlike the other writes, no user id is passed here, and fromDate goes through unchanged.
        return AsyncHelper.Async(() => Context.DeleteFutureVisits(monitoringScheduleId, fromDate));
    }

    public Task<bool> ExistsForMonitoringScheduleAsync(int monitoringScheduleId)
    {
        // Rows with IsDeleted set are ignored. A schedule whose only visits are flagged deleted
        // yields false.
        return AsyncHelper.Async(() => Context.VisitRecords.Any(x=>x.MonitoringScheduleId == monitoringScheduleId && x.IsDeleted == false));
    }

    public Task<IEnumerable<Visit>> GetAllAsync(DateTime fromDate, DateTime toDate, UserPrincipalities userPrincipalities)
    {
        return AsyncHelper.Async(() =>
        {
            // The last four arguments form the caller's scope: user id, role name for this
            // context's database, group ids and desktop user id. Reads use GetDesktopUserId, while
            // writes use GetUpdateDesktopUserId.
            var records = Context.usp_VisitRecord_ListForCalendar(fromDate, toDate, userPrincipalities.GetUserId(), userPrincipalities.GetRole(Context.DatabaseId).RoleName, userPrincipalities.GetUserGroupIds(), userPrincipalities.GetDesktopUserId());
            return _mapper.Map<IEnumerable<Visit>>(records);
        });
    }

    public Task<IEnumerable<Visit>> GetAllMonitoringScheduleVisitsBySelectionIdAsync(int selectionId, DateTime fromDate, DateTime toDate, UserPrincipalities userPrincipalities)
    {
        return AsyncHelper.Async(() =>
        {
            // Same user scope as the calendar list, narrowed further by selectionId within the
            // date range.
            var records = Context.usp_VisitRecord_ListBySelection(selectionId, fromDate, toDate, userPrincipalities.GetUserId(), userPrincipalities.GetRole(Context.DatabaseId).RoleName, userPrincipalities.GetUserGroupIds(), userPrincipalities.GetDesktopUserId());
            return _mapper.Map<IEnumerable<Visit>>(records);
        });
    }

    public Task<VisitRecord> GetAsync(int visitRecordId)
    {
        return AsyncHelper.Async(() =>
        {
            // Unlike GetVisitDetailsAsync, there is no null check before mapping, so a missing id
            // is left to the mapping configuration.
            var result = Context.GetVisitRecord(visitRecordId);
            return _mapper.Map<VisitRecord>(result);
        });
    }

    public Task<IEnumerable<PredictedVisitRecord>> GetPredictedAsync(int monitoringScheduleId, DateTime fromDate, DateTime toDate)
    {
        return AsyncHelper.Async(() =>
        {
            var result = Context.GetVisitRecordPredictions(monitoringScheduleId, fromDate, toDate);
            return _mapper.Map<IEnumerable<PredictedVisitRecord>>(result);
        });
    }

    public Task<IEnumerable<PredictedVisitRecord>> GetPredictedByModeAsync(int monitoringScheduleId, DateTime fromDate, DateTime toDate, int mode)
    {
        return AsyncHelper.Async(() =>
        {
            // The context method takes mode first, ahead of the schedule id and dates, unlike this
            // method's own parameter order.
            var result = Context.GetVisitRecordPredictionsByMode(mode, monitoringScheduleId, fromDate, toDate);
            return _mapper.Map<IEnumerable<PredictedVisitRecord>>(result);
        });
    }

    public Task<int> GetExistingVisitRecordIdAsync(int monitoringScheduleId, DateTime plannedDate)
    {
        return AsyncHelper.Async(() =>
        {
            // The id is returned as the context gives it, with no mapping.
            var result = Context.GetExistingVisitRecordId(monitoringScheduleId, plannedDate);
            return result;
        });
    }

    public Task<VisitRecordMonitoringWindow> GetMonitoringWindowAsync(int visitRecordId)
    {
        return AsyncHelper.Async(() =>
        {
            var result = Context.GetVisitRecordMonitoringWindow(visitRecordId);
            return _mapper.Map<VisitRecordMonitoringWindow>(result);
        });
    }

    public Task<IEnumerable<CurrentVisit>> GetPendingAsync(UserPrincipalities userPrincipalities, int folderId)
    {
        return AsyncHelper.Async(() =>
        {
            // CurrentCultureName comes from the base repository. ToList runs the procedure inside
            // the delegate before the rows are mapped.
            var results = Context.usp_VisitRecord_ListCurrentVisits(CurrentCultureName, userPrincipalities.GetUserId(), userPrincipalities.GetRole(Context.DatabaseId).RoleName, userPrincipalities.GetUserGroupIds(), userPrincipalities.GetDesktopUserId(), folderId).ToList();
            return _mapper.Map<IEnumerable<CurrentVisit>>(results);
        });
    }

    public Task<IEnumerable<FilteredVisitRecord>> GetAllAsync(int monitoringScheduleId, VisitRecordDateFilterOption dateFilterOption, DateTime startDate, DateTime endDate, UserPrincipalities userPrincipalities)
    {
        // Delegates with sourceId 0. For example, GetAllAsync(5, option, start, end, user) is the
        // same call as GetAllAsync(5, option, start, end, 0, user).
        return GetAllAsync(monitoringScheduleId, dateFilterOption, startDate, endDate, 0, userPrincipalities);
    }

    public Task<IEnumerable<FilteredVisitRecord>> GetAllAsync(int monitoringScheduleId, VisitRecordDateFilterOption dateFilterOption, DateTime startDate, DateTime endDate, int sourceId, UserPrincipalities userPrincipalities)
    {
        return AsyncHelper.Async(() =>
        {
            // The date filter enum is sent as its integer value.
            var result = Context.GetVisitRecordByDateRange(monitoringScheduleId, (int)dateFilterOption, startDate, endDate, sourceId, userPrincipalities.GetUserId(), userPrincipalities.GetRole(Context.DatabaseId).RoleName, userPrincipalities.GetUserGroupIds(), userPrincipalities.GetDesktopUserId());
            return _mapper.Map<IEnumerable<FilteredVisitRecord>>(result);
        });
    }

    public Task<IEnumerable<FilteredVisitRecord>> GetDeletedAsync(int monitoringScheduleId, VisitRecordDateFilterOption dateFilterOption, DateTime startDate, DateTime endDate, int sourceId, UserPrincipalities userPrincipalities)
    {
        return AsyncHelper.Async(() =>
        {
            // Takes the same arguments as the non-deleted GetAllAsync but calls the deleted-record
            // query.
            var result = Context.GetDeletedVisitRecordByDateRange(monitoringScheduleId, (int)dateFilterOption, startDate, endDate, sourceId, userPrincipalities.GetUserId(), userPrincipalities.GetRole(Context.DatabaseId).RoleName, userPrincipalities.GetUserGroupIds(), userPrincipalities.GetDesktopUserId());
            return _mapper.Map<IEnumerable<FilteredVisitRecord>>(result);
        });
    }

    public Task<Visit> GetVisitDetailsAsync(int visitId, string culture, string lang, string dec, string thousand)
    {
        return AsyncHelper.Async(() =>
        {
            // Only the first row is used, and any further rows are ignored.
            var records = Context.usp_VisitRecord_Details(visitId, culture, lang, dec, thousand).FirstOrDefault();
            // With no row, an empty Visit is returned rather than null, so its Id keeps the
            // default 0.
            if (records == null)
                return new Visit();

            var visitDetails = _mapper.Map<Visit>(records);
            // Id is overwritten with the requested visitId, so the result carries that id whatever
            // the mapping set.
            visitDetails.Id = visitId;
            return visitDetails;
        });
    }
    public Task<Visit> GetVisitDetailsAsync(int visitId)
    {

        // Culture, language and both number separators are passed as null.
        return GetVisitDetailsAsync(visitId, null, null, null, null );
    }

    public Task<IEnumerable<CurrentVisit>> GetHistoricAsync(int monitoringScheduleId, UserPrincipalities userPrincipalities)
    {
        return AsyncHelper.Async(() =>
        {
            // Same user scope and culture as GetPendingAsync, but limited to one schedule.
            var results = Context.GetHistoricVisitRecords(monitoringScheduleId, CurrentCultureName, userPrincipalities.GetUserId(), userPrincipalities.GetRole(Context.DatabaseId).RoleName, userPrincipalities.GetUserGroupIds(), userPrincipalities.GetDesktopUserId()).ToList();
            return _mapper.Map<IEnumerable<CurrentVisit>>(results);
        });
    }

    public Task MovePlannedDateAsync(UserPrincipalities userPrincipalities, int monitoringScheduleId, DateTime newDate, DateTime oldDate)
    {
        // Arguments go in as new date then old date, and both must match the context method's
        // order.
        return AsyncHelper.Async(() => Context.MovePlannedVisitDate(monitoringScheduleId, newDate, oldDate, userPrincipalities.GetUpdateDesktopUserId()));
    }

    public Task<int> UpdateAsync(VisitRecord visitRecord, UserPrincipalities userPrincipalities)
    {
        return SaveAsync(visitRecord, userPrincipalities);
    }

    public Task UpdatePercentageCompleteAsync(UserPrincipalities userPrincipalities, int visitRecordId, double percentageToComplete)
    {
        return AsyncHelper.Async(() => Context.UpdateVisitRecordPercentageComplete(visitRecordId, percentageToComplete, userPrincipalities.GetUpdateDesktopUserId()));
    }

    /// <summary>
    /// No user id is recorded for this update.
    /// </summary>
    public Task UpdateSampleTakenDateAsync(int visitRecordId, int samplePointId, DateTime sampleTakenDate)
    {
        return AsyncHelper.Async(() => Context.UpdateSampleTakenDate(visitRecordId, samplePointId, sampleTakenDate));
    }

    public Task PopulateDataVisitRecordAsync(int visitRecordId)
    {
        return AsyncHelper.Async(() =>
        {
            Context.usp_VisitRecord_PopulateDataVisitRecord(visitRecordId);
        });
    }

    /// <summary>
    /// Copies every VisitRecord field into a local, converting enums to numbers, and passes them
    /// positionally to SaveVisitRecord. Adding or reordering a field means editing both the locals
    /// and the argument list in matching order.
    /// </summary>
    private Task<int> SaveAsync(VisitRecord visitRecord, UserPrincipalities userPrincipalities)
    {
        return AsyncHelper.Async(() =>
        {
            var context = Context;

            var id = visitRecord.Id; 
            var monitoringScheduleId = visitRecord.MonitoringScheduleId;
            var name = visitRecord.Name;
            var comment = visitRecord.Comment;
            var plannedDate = visitRecord.PlannedDate;
            var actualDate = visitRecord.ActualDate;
            var sampleDelay = visitRecord.SampleDelay;
            // Nullable enums stay null when unset and otherwise become their integer value. The
            // other delay units follow the same pattern.
            var sampleDelayUnit = visitRecord.SampleDelayUnit.HasValue ? (int?)visitRecord.SampleDelayUnit : null;
            var analysisDelay = visitRecord.AnalysisDelay;
            var analysisDelayUnit = visitRecord.AnalysisDelayUnit.HasValue ? (int?)visitRecord.AnalysisDelayUnit : null;
            var sampleReferenceRequired = visitRecord.SampleReferenceRequired;
            // Non-nullable enums such as status and the send flags are cast straight to int.
            var visitStatus = (int)visitRecord.VisitStatus;
            var percentageComplete = visitRecord.PercentageComplete;
            var sendReminder = (int)visitRecord.SendReminder;
            var reminderDelay = visitRecord.ReminderDelay;
            var reminderDelayUnit = visitRecord.ReminderDelayUnit.HasValue ? (int?)visitRecord.ReminderDelayUnit : null;
            var sendStatusReport = (int)visitRecord.SendStatusReport;
            var statusReportDelay = visitRecord.StatusReportDelay;
            var statusReportDelayUnit = visitRecord.StatusReportDelayUnit.HasValue ? (int?)visitRecord.StatusReportDelayUnit : null;
            var sendMissingSamples = (int)visitRecord.SendMissingSamples;
            var sendMissingResults = (int)visitRecord.SendMissingResults;
            var samplesRecorded = visitRecord.SamplesRecorded;
            var revisedPlannedDate = visitRecord.RevisedPlannedDate;
            var lastCheckedOn = visitRecord.LastCheckedOn;
            var projectNumber = visitRecord.ProjectNumber;
            var isFastTrack = visitRecord.IsFastTrack;
            var sampleMatrix = visitRecord.SampleMatrix;
            var isHazardous = visitRecord.IsHazardous;
            var isAdHoc = visitRecord.IsAdHoc;
            // VariableManagementMode is split into three flags. Variable gives (true, false,
            // false), VariableUser gives (true, true, false), InvariableUser gives (false, false,
            // true), and any other mode gives all false.
            var variableVisit = visitRecord.VariableManagementMode == GridMode.Variable || visitRecord.VariableManagementMode == GridMode.VariableUser;
            var variableUser = visitRecord.VariableManagementMode == GridMode.VariableUser;
            var invariableUser = visitRecord.VariableManagementMode == GridMode.InvariableUser;
            var includeAllSampleTypes = visitRecord.IncludeAllSampleTypes;
            var isMicroVisit = visitRecord.IsMicroVisit;
            var usePercentageForReplicates = visitRecord.UsePercentageForReplicates;
            var expectAllSampleTypes = visitRecord.ExpectAllSampleTypes;
            var visitRef = visitRecord.VisitRef;
            var labReceivedOn = visitRecord.LabReceivedOn;
            var completedOn = visitRecord.CompletedOn;
            // The acting user is the only value taken from the principal rather than the record.
            var updateUserId = userPrincipalities.GetUpdateDesktopUserId();
            // The record's IsCompletenessChecker is sent as the master-visit flag.
            var isMonitoringDataEntryMasterVisit = visitRecord.IsCompletenessChecker;
            var dataFrequency = visitRecord.DataFrequency;
            // Data frequency and import delay units are narrowed to byte?, not int? like the other
            // units.
            var dataFrequencyUnit = visitRecord.DataFrequencyUnit.HasValue ? (byte?)visitRecord.DataFrequencyUnit : (byte?)null;
            var importDelay = visitRecord.ImportDelay;
            var importDelayUnit = visitRecord.ImportDelayUnit.HasValue ? (byte?)visitRecord.ImportDelayUnit : (byte?)null;
            var percentageCompleteIncludingUnapproved = visitRecord.PercentageCompleteIncludingUnapproved;

            // Arguments are purely positional, and SendSamplingComplete is converted inline as the
            // second-to-last one.
            return context.SaveVisitRecord(id, monitoringScheduleId, name, comment, plannedDate, actualDate, sampleDelay,
                                               sampleDelayUnit, analysisDelay, analysisDelayUnit, sampleReferenceRequired, visitStatus,
                                               percentageComplete, sendReminder, reminderDelay, reminderDelayUnit, sendStatusReport,
                                               statusReportDelay, statusReportDelayUnit, sendMissingSamples, sendMissingResults,
                                               samplesRecorded, revisedPlannedDate, lastCheckedOn, projectNumber, isFastTrack,
                                               sampleMatrix, isHazardous, isAdHoc, variableVisit, variableUser, invariableUser,
                                               includeAllSampleTypes, isMicroVisit, usePercentageForReplicates, expectAllSampleTypes,
                                               visitRef, labReceivedOn, completedOn, updateUserId, isMonitoringDataEntryMasterVisit, dataFrequency, dataFrequencyUnit,
                                               importDelay, importDelayUnit, (int)visitRecord.SendSamplingComplete, percentageCompleteIncludingUnapproved);
        });

    }



    public Task ResendAlertAsync(int visitRecordId, AlertType alertType)
    {
        return AsyncHelper.Async(() =>
        {
            // The alert type goes in as its integer value, with 0 as the third argument.
            Context.UpdateVisitRecordEmailState(visitRecordId, (int)alertType, 0);
        });
    }
    
    
}
