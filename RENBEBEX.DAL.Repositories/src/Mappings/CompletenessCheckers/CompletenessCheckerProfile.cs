/*
 * Registers the AutoMapper maps that turn data-layer rows into the domain objects
 * CompletenessChecker and CompletenessSummary. A stored monitoring schedule entity and two
 * stored-procedure list results map to CompletenessChecker, and two further list results map to
 * CompletenessSummary. At mapping time, AutoMapper picks a map by its source and destination
 * types. Members that are not named explicitly are filled by matching names. Members marked as
 * ignored are left as the destination's construction leaves them. The two CompletenessChecker maps
 * that read the scheduling flags turn them into a GridMode with the same nested rule, so either
 * source gives the same mode.
 */
using RENBEBEX.BOL.Domain;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;
using RENBEBEX.BOL.Domain.MonitoringSchedules;
using RENBEBEX.BOL.Domain.MonitoringSchedules.Visits;
using RENBEBEX.DAL.Entities.MonitoringSchedules;
using RENBEBEX.DAL.Results.CompletenessCheckers;

namespace RENBEBEX.DAL.Repositories.Mappings.CompletenessCheckers;

/// <summary>
/// The class holds no fields of its own, and every map is declared in the constructor, so none of
/// them exists until an instance has been built. Each map states its key field under a different
/// name for each source: Id comes from Id on the entity, from lMonitoringScheduleID on the checker
/// results and from lVisitRecordID on the summary results. A change to the key column of one source
/// therefore needs only the map for that source changed.
/// </summary>
public class CompletenessCheckerProfile : BaseAlriViobaseProfile
{
    /// <summary>
    /// Initializes a new instance of the <see cref="CompletenessCheckerProfile"/> class.
    /// </summary>
    public CompletenessCheckerProfile()
    {
        // Maps a stored monitoring schedule row to a completeness checker. The nested ternary
        // gives ManageTestCosts priority: if it is true, ManageSuites and ManualVariables are not
        // consulted. Otherwise ManageSuites true picks between manual variables and custom bulk
        // only, and every other combination yields NotHierarchical. A null flag counts as false
        // through GetValueOrDefault, so a row with all three flags null maps to NotHierarchical.
        // IsActive is the opposite of the Inactive column, so a null column counts as active rather than failing
        // the mapping. The casts to StatusState, HighFrequencyUnit and FrequencyOffset convert the
        // stored numbers directly, so a stored value with no matching enum member still passes
        // through as an unnamed enum value. UpdateUsername, HasChildren and DocumentIds are
        // ignored because the row does not supply them, and whoever performs the mapping has to
        // fill them in afterwards if they are needed.
        CreateMap<RENBEBEX.DAL.Entities.MonitoringSchedules.MonitoringSchedule, CompletenessChecker>()
            .ForMember(d => d.Id, o => o.MapFrom(s => s.Id))
            .ForMember(d => d.IsActive, o => o.MapFrom(s => s.Inactive != true))
            .ForMember(d => d.ParentId, o => o.MapFrom(s => s.ParentMonitoringScheduleId))
            .ForMember(d => d.Status, 
                o => o.MapFrom(s => (StatusState)s.StatusId))
            .ForMember(d => d.VariableManagementMode, o => o.MapFrom((s, _) => 
                s.ManageTestCosts.GetValueOrDefault() ? 
                    GridMode.HierarchicalUsingTestCosts :
                    s.ManageSuites.GetValueOrDefault() ? 
                        s.ManualVariables.GetValueOrDefault() ?
                            GridMode.HierarchicalUsingManualVariables :
                            GridMode.HierarchicalForCustomBulkOnly :
                            GridMode.NotHierarchical))
            .ForMember(d => d.ImportDelayUnit, o => o.MapFrom(s => (HighFrequencyUnit)s.ImportDelayUnit))
            .ForMember(d => d.InitialOffset, o => o.MapFrom(s => (FrequencyOffset)s.InitialOffset))
            .ForMember(d => d.DataFrequencyUnit, o => o.MapFrom(s => (HighFrequencyUnit)s.DataFrequencyUnit))
            .ForMember(d => d.UpdateUsername, o => o.Ignore())
            .ForMember(d => d.HasChildren, o => o.Ignore())
            .ForMember(d => d.DocumentIds, o => o.Ignore());
        
        // Maps the selection list result, which carries only the schedule id, the ad hoc flag and
        // the active flag explicitly. Every other destination member is either matched by
        // AutoMapper's name convention or listed as ignored. Any new member added to
        // CompletenessChecker must be added to this ignore list or mapped here, or configuration
        // validation will report it as unmapped. Status and VariableManagementMode stay at their
        // defaults for objects built from this result, so callers must not rely on them. IsActive
        // is the opposite of the result's bInactive flag.
        CreateMap<usp_CompletenessChecker_ListBySelection_Result, CompletenessChecker>()
            .ForMember(d => d.Id, o => o.MapFrom(s => s.lMonitoringScheduleID))
            .ForMember(d => d.IsAdHoc, o => o.MapFrom(s => s.bAdHoc))
            .ForMember(d => d.IsActive, o => o.MapFrom(s => s.bInactive != true))
            .ForMember(d => d.AutoReactivationContactId, o => o.Ignore())
            .ForMember(d => d.AutoReactivation, o => o.Ignore())
            .ForMember(d => d.Comment, o => o.Ignore())
            .ForMember(d => d.SampleDelay, o => o.Ignore())
            .ForMember(d => d.SampleDelayUnits, o => o.Ignore())
            .ForMember(d => d.AnalysisDelay, o => o.Ignore())
            .ForMember(d => d.AnalysisDelayUnits, o => o.Ignore())
            .ForMember(d => d.LastVisit, o => o.Ignore())
            .ForMember(d => d.SampleReference, o => o.Ignore())
            .ForMember(d => d.SendReminder, o => o.Ignore())
            .ForMember(d => d.ReminderDelay, o => o.Ignore())
            .ForMember(d => d.ReminderDelayUnits, o => o.Ignore())
            .ForMember(d => d.SendStatusReport, o => o.Ignore())
            .ForMember(d => d.StatusReportDelay, o => o.Ignore())
            .ForMember(d => d.StatusReportDelayUnits, o => o.Ignore())
            .ForMember(d => d.Deleted, o => o.Ignore())
            .ForMember(d => d.HasChildren, o => o.Ignore())
            .ForMember(d => d.SendMissingResults, o => o.Ignore())
            .ForMember(d => d.SendMissingSamples, o => o.Ignore())
            .ForMember(d => d.NextVisitManual, o => o.Ignore())
            .ForMember(d => d.PercentageToComplete, o => o.Ignore())
            .ForMember(d => d.ProjectNumber, o => o.Ignore())
            .ForMember(d => d.FastTrack, o => o.Ignore())
            .ForMember(d => d.SampleMatrix, o => o.Ignore())
            .ForMember(d => d.Hazardous, o => o.Ignore())
            .ForMember(d => d.VariableManagementMode, o => o.Ignore())
            .ForMember(d => d.AutomaticSampleRefs, o => o.Ignore())
            .ForMember(d => d.Status, o => o.Ignore())
            .ForMember(d => d.UpdateUserId, o => o.Ignore())
            .ForMember(d => d.Update, o => o.Ignore())
            .ForMember(d => d.UpdateUsername, o => o.Ignore())
            .ForMember(d => d.AllSampleTypes, o => o.Ignore())
            .ForMember(d => d.MicroVisit, o => o.Ignore())
            .ForMember(d => d.UsePercentageForReplicates, o => o.Ignore())
            .ForMember(d => d.ExpectAllSampleTypes, o => o.Ignore())
            .ForMember(d => d.ReminderMessage, o => o.Ignore())
            .ForMember(d => d.ReminderSubject, o => o.Ignore())
            .ForMember(d => d.MissingSampleMessage, o => o.Ignore())
            .ForMember(d => d.MissingSampleSubject, o => o.Ignore())
            .ForMember(d => d.MissingResultsMessage, o => o.Ignore())
            .ForMember(d => d.MissingResultsSubject, o => o.Ignore())
            .ForMember(d => d.StatusReportMessage, o => o.Ignore())
            .ForMember(d => d.StatusReportSubject, o => o.Ignore())
            .ForMember(d => d.AssignedDateFromPreviousVisit, o => o.Ignore())
            .ForMember(d => d.DataFrequency, o => o.Ignore())
            .ForMember(d => d.DataFrequencyUnit, o => o.Ignore())
            .ForMember(d => d.ImportDelay, o => o.Ignore())
            .ForMember(d => d.ParentId, o => o.Ignore())
            .ForMember(d => d.OffsetWeek, o => o.Ignore())
            .ForMember(d => d.OffsetDayOfWeek, o => o.Ignore())
            .ForMember(d => d.OffsetDayOfMonth, o => o.Ignore())
            .ForMember(d => d.InitialOffset, o => o.Ignore())
            .ForMember(d => d.SendSamplingComplete, o => o.Ignore())
            .ForMember(d => d.SendSamplingCompleteMessage, o => o.Ignore())
            .ForMember(d => d.SendSamplingCompleteSubject, o => o.Ignore())
            .ForMember(d => d.ImportDelayUnit, o => o.Ignore())
            .ForMember(d => d.DocumentIds, o => o.Ignore());
        
        // Maps the full list result. The VariableManagementMode rule must stay identical to the
        // one in the MonitoringSchedule map so that both sources give the same GridMode for the
        // same flags. For example, bManageTestCosts false, bManageSuites true and bManualVariables
        // null yields HierarchicalForCustomBulkOnly. Status is cast directly from lStatusID, and
        // IsActive is the opposite of bInactive, so a null flag counts as active.
        CreateMap<usp_CompletenessChecker_List_Result, CompletenessChecker>()
            .ForMember(d => d.Id, o => o.MapFrom(s => s.lMonitoringScheduleID))
            .ForMember(d => d.IsActive, o => o.MapFrom(s => s.bInactive != true))
            .ForMember(d => d.IsAdHoc, o => o.MapFrom(s => s.bAdHoc))
            .ForMember(d => d.Status, o => o.MapFrom(s => (StatusState)s.lStatusID.GetValueOrDefault()))
            .ForMember(d => d.VariableManagementMode, o => o.MapFrom((s, _) => 
                s.bManageTestCosts.GetValueOrDefault() ? 
                    GridMode.HierarchicalUsingTestCosts :
                    s.bManageSuites.GetValueOrDefault() ? 
                        s.bManualVariables.GetValueOrDefault() ?
                            GridMode.HierarchicalUsingManualVariables :
                            GridMode.HierarchicalForCustomBulkOnly :
                            GridMode.NotHierarchical))
            .ForMember(d => d.AutoReactivation, o => o.Ignore())
            .ForMember(d => d.AutoReactivationContactId, o => o.Ignore())
            .ForMember(d => d.UpdateUsername, o => o.Ignore())
            .ForMember(d => d.HasChildren, o => o.Ignore())
            .ForMember(d => d.MissingSampleMessage, o => o.Ignore())
            .ForMember(d => d.MissingSampleSubject, o => o.Ignore())
            .ForMember(d => d.MissingResultsMessage, o => o.Ignore())
            .ForMember(d => d.MissingResultsSubject, o => o.Ignore())
            .ForMember(d => d.AllSampleTypes, o => o.Ignore())
            .ForMember(d => d.StatusReportMessage, o => o.Ignore())
            .ForMember(d => d.StatusReportSubject, o => o.Ignore())
            .ForMember(d => d.MicroVisit, o => o.Ignore())
            .ForMember(d => d.UsePercentageForReplicates, o => o.Ignore())
            .ForMember(d => d.ExpectAllSampleTypes, o => o.Ignore())
            .ForMember(d => d.AssignedDateFromPreviousVisit, o => o.Ignore())
            .ForMember(d => d.ReminderMessage, o => o.Ignore())
            .ForMember(d => d.ReminderSubject, o => o.Ignore())
            .ForMember(d => d.DataFrequency, o => o.Ignore())
            .ForMember(d => d.DataFrequencyUnit, o => o.Ignore())
            .ForMember(d => d.ImportDelay, o => o.Ignore())
            .ForMember(d => d.ParentId, o => o.Ignore())
            .ForMember(d => d.OffsetWeek, o => o.Ignore())
            .ForMember(d => d.OffsetDayOfWeek, o => o.Ignore())
            .ForMember(d => d.OffsetDayOfMonth, o => o.Ignore())
            .ForMember(d => d.InitialOffset, o => o.Ignore())
            .ForMember(d => d.SendSamplingComplete, o => o.Ignore())
            .ForMember(d => d.SendSamplingCompleteMessage, o => o.Ignore())
            .ForMember(d => d.SendSamplingCompleteSubject, o => o.Ignore())
            .ForMember(d => d.ImportDelayUnit, o => o.Ignore())
            .ForMember(d => d.DocumentIds, o => o.Ignore());
        
        // Maps one calendar row to a summary. Only the id, the planned date and the status text
        // are renamed explicitly. AdHoc is set to the constant false whatever the result holds, so
        // every summary built from this result reports a non-ad hoc visit. StatusId is ignored
        // while StatusName is filled, so callers get the status only as text and must not compare
        // StatusId on these objects. The long ignore list includes the database, culture,
        // grid-flag and ad hoc list members, which all stay at their defaults and have to be
        // loaded separately where they are needed.
        CreateMap<usp_CompletenessSummary_ListForCalendar_Result, CompletenessSummary>()
            .ForMember(d => d.Id, o => o.MapFrom(s => s.lVisitRecordID))
            .ForMember(d => d.PlannedDate, o => o.MapFrom(s => s.dtPlanned))
            .ForMember(d => d.StatusName, o => o.MapFrom(s => s.sStatus))
            .ForMember(d => d.AdHoc, o => o.MapFrom(s => false))
            .ForMember(d => d.IsCompletenessCheckerVisit, o => o.Ignore())
            .ForMember(d => d.DatabaseName, o => o.Ignore())
            .ForMember(d => d.DownloadDate, o => o.Ignore())
            .ForMember(d => d.DatabaseId, o => o.Ignore())
            .ForMember(d => d.CheckoutId, o => o.Ignore())
            .ForMember(d => d.ScheduleName, o => o.Ignore())
            .ForMember(d => d.Comment, o => o.Ignore())
            .ForMember(d => d.ActualVisitDate, o => o.Ignore())
            .ForMember(d => d.NextDate, o => o.Ignore())
            .ForMember(d => d.MinDate, o => o.Ignore())
            .ForMember(d => d.MaxDate, o => o.Ignore())
            .ForMember(d => d.SampleReference, o => o.Ignore())
            .ForMember(d => d.AutomaticSampleRefs, o => o.Ignore())
            .ForMember(d => d.ExpectedAllSampleTypes, o => o.Ignore())
            .ForMember(d => d.Culture, o => o.Ignore())
            .ForMember(d => d.Lang, o => o.Ignore())
            .ForMember(d => d.DecimalValue, o => o.Ignore())
            .ForMember(d => d.Thousand, o => o.Ignore())
            .ForMember(d => d.TreatCommasAsDecimals, o => o.Ignore())
            .ForMember(d => d.SourceId, o => o.Ignore())
            .ForMember(d => d.ShouldCheckIn, o => o.Ignore())
            .ForMember(d => d.ShowHistoricTrend, o => o.Ignore())
            .ForMember(d => d.HasBeenCompleted, o => o.Ignore())
            .ForMember(d => d.IsManageTestCosts, o => o.Ignore())
            .ForMember(d => d.IsManageSuites, o => o.Ignore())
            .ForMember(d => d.IsManualVariables, o => o.Ignore())
            .ForMember(d => d.IsSampleTemplateMode, o => o.Ignore())
            .ForMember(d => d.IsAdHocQaQcEnabled, o => o.Ignore())
            .ForMember(d => d.IsAdHocSamplingEnabled, o => o.Ignore())
            .ForMember(d => d.IsMicroManaged, o => o.Ignore())
            .ForMember(d => d.VisitData, o => o.Ignore())
            .ForMember(d => d.SampleTypes, o => o.Ignore())
            .ForMember(d => d.QaQcTypes, o => o.Ignore())
            .ForMember(d => d.Sources, o => o.Ignore())
            .ForMember(d => d.AdhocSamplePoints, o => o.Ignore())
            .ForMember(d => d.AdhocSampleTypes, o => o.Ignore())
            .ForMember(d => d.AdhocSampleTemplates, o => o.Ignore())
            .ForMember(d => d.StatusId, o => o.Ignore())
            .ForMember(d => d.FieldPercentageComplete, o => o.Ignore());
        
        // Maps the selection list row to a summary with the same three renames and the same ignore
        // list as the calendar map. A new member on CompletenessSummary therefore has to be added
        // to both lists, or mapped in both. Unlike the calendar map, this one does not set AdHoc
        // explicitly, so AdHoc is left to AutoMapper's name matching against the result rather
        // than fixed to false. StatusId is again ignored, so only StatusName carries the status
        // for these summaries.
        CreateMap<usp_CompletenessSummary_ListBySelection_Result, CompletenessSummary>()
            .ForMember(d => d.Id, o => o.MapFrom(s => s.lVisitRecordID))
            .ForMember(d => d.PlannedDate, o => o.MapFrom(s => s.dtPlanned))
            .ForMember(d => d.StatusName, o => o.MapFrom(s => s.sStatus))
            .ForMember(d => d.IsCompletenessCheckerVisit, o => o.Ignore())
            .ForMember(d => d.DatabaseName, o => o.Ignore())
            .ForMember(d => d.DownloadDate, o => o.Ignore())
            .ForMember(d => d.DatabaseId, o => o.Ignore())
            .ForMember(d => d.CheckoutId, o => o.Ignore())
            .ForMember(d => d.ScheduleName, o => o.Ignore())
            .ForMember(d => d.Comment, o => o.Ignore())
            .ForMember(d => d.ActualVisitDate, o => o.Ignore())
            .ForMember(d => d.NextDate, o => o.Ignore())
            .ForMember(d => d.MinDate, o => o.Ignore())
            .ForMember(d => d.MaxDate, o => o.Ignore())
            .ForMember(d => d.SampleReference, o => o.Ignore())
            .ForMember(d => d.AutomaticSampleRefs, o => o.Ignore())
            .ForMember(d => d.ExpectedAllSampleTypes, o => o.Ignore())
            .ForMember(d => d.Culture, o => o.Ignore())
            .ForMember(d => d.Lang, o => o.Ignore())
            .ForMember(d => d.DecimalValue, o => o.Ignore())
            .ForMember(d => d.Thousand, o => o.Ignore())
            .ForMember(d => d.TreatCommasAsDecimals, o => o.Ignore())
            .ForMember(d => d.SourceId, o => o.Ignore())
            .ForMember(d => d.ShouldCheckIn, o => o.Ignore())
            .ForMember(d => d.ShowHistoricTrend, o => o.Ignore())
            .ForMember(d => d.HasBeenCompleted, o => o.Ignore())
            .ForMember(d => d.IsManageTestCosts, o => o.Ignore())
            .ForMember(d => d.IsManageSuites, o => o.Ignore())
            .ForMember(d => d.IsManualVariables, o => o.Ignore())
            .ForMember(d => d.IsSampleTemplateMode, o => o.Ignore())
            .ForMember(d => d.IsAdHocQaQcEnabled, o => o.Ignore())
            .ForMember(d => d.IsAdHocSamplingEnabled, o => o.Ignore())
            .ForMember(d => d.IsMicroManaged, o => o.Ignore())
            .ForMember(d => d.VisitData, o => o.Ignore())
            .ForMember(d => d.SampleTypes, o => o.Ignore())
            .ForMember(d => d.QaQcTypes, o => o.Ignore())
            .ForMember(d => d.Sources, o => o.Ignore())
            .ForMember(d => d.AdhocSamplePoints, o => o.Ignore())
            .ForMember(d => d.AdhocSampleTypes, o => o.Ignore())
            .ForMember(d => d.AdhocSampleTemplates, o => o.Ignore())
            .ForMember(d => d.StatusId, o => o.Ignore())
            .ForMember(d => d.FieldPercentageComplete, o => o.Ignore());
    }
}
