using AutoMapper;
using RENBEBEX.DAL.Results.MonitoringSchedules;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules.Extensions;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.MonitoringSchedules;
using RENBEBEX.BOL.Domain.MonitoringSchedules.Visits;

namespace RENBEBEX.DAL.Repositories.Mappings.MonitoringSchedules
{
    /// <summary>
    /// Registers result-to-domain maps for monitoring schedule visits.
    /// </summary>
    public class VisitProfile : BaseAlriViobaseProfile
    {
        /// <summary>
        /// Maps are registered once, when the profile is constructed during mapper configuration.
        /// </summary>
        public VisitProfile()
        {
     
            // Each column maps to the member that holds it; the other columns fill the members of
            // their name. A renamed result column needs its line updated here.
            CreateMap<usp_VisitRecord_ListCheckouts_Result, CheckedOutVisitInfo>()
                .ForMember(m => m.CheckinDate, mo => mo.MapFrom(s => s.dtCheckin))
                .ForMember(m => m.CheckoutDate, mo => mo.MapFrom(s => s.dtCheckout))
                .ForMember(m => m.CheckoutId, mo => mo.MapFrom(s => s.lVisitRecordCheckOutID))
                .ForMember(m => m.VisitId, mo => mo.MapFrom(s => s.lVisitRecordID))
                .ForMember(m => m.Username, mo => mo.MapFrom(s => s.sName));

            
            // Only the planned date and visit ID are named here. Other same-named members can
            // still be filled by AutoMapper's name matching, since they are not ignored.
            CreateMap<VisitRecordFieldPercentageResult, CurrentVisit>()
                .ForMember(m => m.PlannedDate, mo => mo.MapFrom(s => s.dtPlanned))
                .ForMember(m => m.Id, mo => mo.MapFrom(s => s.lVisitRecordID));

            
            // The four coordinates are copied unchanged as top-left and bottom-right pairs, with
            // no check that TL lies above or left of BR.
            CreateMap<usp_VisitRecord_ListDocuments_Result, LinkedObject>()
                .ForMember(m => m.DxBR, mo => mo.MapFrom(s => s.dX_BR))
                .ForMember(m => m.DxTL, mo => mo.MapFrom(s => s.dX_TL))
                .ForMember(m => m.DyBR, mo => mo.MapFrom(s => s.dY_BR))
                .ForMember(m => m.DyTL, mo => mo.MapFrom(s => s.dY_TL))
                .ForMember(m => m.Id, mo => mo.MapFrom(s => s.lDocumentId))
                .ForMember(m => m.CreationDate, mo => mo.MapFrom(s => s.dtDate))
                .ForMember(m => m.UpdateDate, mo => mo.MapFrom(s => s.dtUpdate));

            // Only fields returned by the details procedure are copied; the members it has no
            // column for are never assigned by this map, so they keep their defaults on a new
            // Visit or their existing values when mapping onto an existing one.
            CreateMap<usp_VisitRecord_Details_Result, Visit>()
                .ForMember(m => m.Culture, mo => mo.MapFrom(s => s.sInputCulture))
                .ForMember(m => m.Lang, mo => mo.MapFrom(s => s.sInputLang))
                .ForMember(m => m.DecimalValue, mo => mo.MapFrom(s => s.sInputDecimal))
                .ForMember(m => m.Name, mo => mo.MapFrom(s => s.VisitName))
                .ForMember(m => m.PlannedDate, mo => mo.MapFrom(s => s.dtPlanned))
                .ForMember(m => m.AutomaticSampleRefs, mo => mo.MapFrom(s => s.bAutoCreateSampleRefs))
                .ForMember(m => m.ExpectedAllSampleTypes, m => m.MapFrom(s => s.bExpectAllSampleTypes))
                .ForMember(m => m.StatusId, m => m.MapFrom(s => s.lStatus))
                .ForMember(m => m.StatusName, m => m.MapFrom(s => s.sStatus))
                .ForMember(m => m.IsCompletenessCheckerVisit, m => m.MapFrom(s => s.isCheckerVisit))
                .ForMember(m => m.IsManageSuites, m => m.MapFrom(s => s.bManageSuites))
                .ForMember(m => m.IsManualVariables, m => m.MapFrom(s => s.bManualVariables))
                .ForMember(m => m.IsManageTestCosts, m => m.MapFrom(s => s.bManageTestCosts))
                .ForMember(m => m.IsMicroManaged, m => m.MapFrom(s => s.bMicroVisit));

            // Calendar and selection rows carry only summary columns; the calendar's status code
            // is worked out from StatusId and the status text.
            CreateMap<usp_VisitRecord_ListForCalendar_Result, Visit>()
                .ForMember(m => m.Id, o => o.MapFrom(s => s.lVisitRecordID))
                .ForMember(m => m.OriginalPlannedDate, o => o.MapFrom(s => s.dtOriginalSchedule))
                .ForMember(m => m.PlannedDate, o => o.MapFrom(s => s.dtPlanned))
                .ForMember(m => m.ActualVisitDate, o => o.MapFrom(s => s.dtActual))
                .ForMember(m => m.StatusId, o => o.MapFrom(s => s.lStatus))
                .ForMember(m => m.StatusName, o => o.MapFrom(s => s.sStatus));

            CreateMap<usp_VisitRecord_ListBySelection_Result, Visit>()
                .ForMember(m => m.Id, o => o.MapFrom(s => s.lVisitRecordID))
                .ForMember(m => m.PlannedDate, o => o.MapFrom(s => s.dtPlanned))
                .ForMember(m => m.ActualVisitDate, o => o.MapFrom(s => s.dtActual))
                .ForMember(m => m.StatusId, o => o.MapFrom(s => s.lStatus))
                .ForMember(m => m.StatusName, o => o.MapFrom(s => s.sStatus))
                .ForMember(m => m.IsCompletenessCheckerVisit, o => o.MapFrom(s => s.bCompletenessChecker));

            CreateMap<usp_VisitRecord_Variables_Validation_Result, VariableValidation>()
                .ForMember(m => m.LastReadingValue, o => o.MapFrom(s => s.dLastReading))
                .ForMember(m => m.NextReadingValue, o => o.MapFrom(s => s.dNextReading));

            // The assigned date and whether the sample was taken are named; the other members fill
            // by name.
            CreateMap<Entities.MonitoringSchedules.tblVisitRecord_SamplePoint, VisitRecordSamplePoint>()
                .ForMember(m => m.AssignedDate, o => o.MapFrom(s => s.dtAssigned))
                .ForMember(m => m.IsSampleTaken, o => o.MapFrom(s => s.bSampleTaken));

            // lSampleStatus is cast straight to SampleStatus, so the stored integers must line up
            // with the enum's values. A number with no matching member still converts and does not
            // throw.
            CreateMap<VisitRecordSamplePointStatusResult, SamplePointStatus>()
                .ForMember(m => m.Status, o => o.MapFrom(s => (SampleStatus)s.lSampleStatus))
                .ForMember(m => m.Id, o => o.MapFrom(s => s.lSamplePointId))
                .ForMember(m => m.Ordering, o => o.MapFrom(s => s.lOrder))
                .ForMember(m => m.AssignedDate, o => o.MapFrom(s => s.dtAssigned))
                .ForMember(m => m.AssignedTo, o => o.MapFrom(s => s.lContactId))
                .ForMember(m => m.SampleReference, o => o.MapFrom(s => s.sSampleRef));

            // An exclusion row names the excluded object and either a sample point or a sample
            // type: a positive lSamplePointId wins, otherwise the sample type id is used. A point
            // id of zero or below is treated as absent, so such a row maps to the sample type.
            CreateMap<VisitRecordVariableExclusionResult, ExcludedObject>()
                .ForMember(m => m.ObjectType, o => o.MapFrom(s => ObjectType.Variable))
                .ForMember(m => m.ObjectId, o => o.MapFrom(s => s.lVariableId))
                .ForMember(m => m.ExcludedObjectId, o => o.MapFrom(s => s.lSamplePointId > 0 ? s.lSamplePointId : s.lSampleTypeId))
                .ForMember(m => m.ExcludedObjectType, o => o.MapFrom(s => s.lSamplePointId > 0 ? ObjectType.SamplePoint : ObjectType.SampleType));

            // Suite exclusions: the suite id is the object, with the point or type chosen by the
            // same positive-point-id rule.
            CreateMap<VisitRecordVariableSuiteExclusionResult, ExcludedObject>()
                .ForMember(m => m.ObjectType, o => o.MapFrom(s => ObjectType.VariableSuite))
                .ForMember(m => m.ObjectId, o => o.MapFrom(s => s.lSuiteId))
                .ForMember(m => m.ExcludedObjectId, o => o.MapFrom(s => s.lSamplePointId > 0 ? s.lSamplePointId : s.lSampleTypeId))
                .ForMember(m => m.ExcludedObjectType, o => o.MapFrom(s => s.lSamplePointId > 0 ? ObjectType.SamplePoint : ObjectType.SampleType));

            // Template exclusions take lTestCostId as the template id, with the point or type
            // picked as for suites.
            CreateMap<VisitRecordSampleTemplateExclusionResult, ExcludedObject>()
                .ForMember(m => m.ObjectType, o => o.MapFrom(s => ObjectType.SampleTemplate))
                .ForMember(m => m.ObjectId, o => o.MapFrom(s => s.lTestCostId))
                .ForMember(m => m.ExcludedObjectId, o => o.MapFrom(s => s.lSamplePointId > 0 ? s.lSamplePointId : s.lSampleTypeId))
                .ForMember(m => m.ExcludedObjectType, o => o.MapFrom(s => s.lSamplePointId > 0 ? ObjectType.SamplePoint : ObjectType.SampleType));

            CreateMap<VisitRecordPredictionResult, PredictedVisitRecord>()
                .ForMember(m => m.ActualDate, o => o.MapFrom(s => s.dtActual))
                .ForMember(m => m.PlannedDate, o => o.MapFrom(s => s.dtPlanned));

            // Visit rows: lVisitRecordId feeds Id and dtUpdate feeds UpdatedOn. Integer delay
            // units, lStatus and lStatusId are cast straight to their enums, so a stored value
            // outside an enum passes through as an unnamed value rather than failing. Grid mode
            // follows a fixed precedence: test costs override everything, then suites, and manual
            // variables only count when suites are managed. The email settings are plain numeric
            // casts to EmailState; a null status or email setting reads as the enum's first member.
            // The status text is read through ToVisitRecordStatus.
            CreateMap<VisitRecordResult, VisitRecord>()
                .ForMember(m => m.Id, o => o.MapFrom(s => s.lVisitRecordId))
                .ForMember(m => m.PlannedDate, o => o.MapFrom(s => s.dtPlanned))
                .ForMember(m => m.ActualDate, o => o.MapFrom(s => s.dtActual))
                .ForMember(m => m.SampleDelayUnit, o => o.MapFrom(s => (FrequencyUnit?)s.lSampleDelayUnits))
                .ForMember(m => m.AnalysisDelayUnit, o => o.MapFrom(s => (FrequencyUnit?)s.lAnalysisDelayUnits))
                .ForMember(m => m.SampleReferenceRequired, o => o.MapFrom(s => s.bSampleReference))
                .ForMember(m => m.ReminderDelayUnit, o => o.MapFrom(s => (FrequencyUnit?)s.lReminderDelayUnits))
                .ForMember(m => m.StatusReportDelayUnit, o => o.MapFrom(s => (FrequencyUnit?)s.lStatusReportDelayUnits))
                .ForMember(m => m.IsDeleted, o => o.MapFrom(s => s.bDeleted))
                .ForMember(m => m.LastCheckedOn, o => o.MapFrom(s => s.dtCheckedLast))
                .ForMember(m => m.IsFastTrack, o => o.MapFrom(s => s.bFastTrack))
                .ForMember(m => m.IsHazardous, o => o.MapFrom(s => s.bHazardous))
                .ForMember(m => m.IsAdHoc, o => o.MapFrom(s => s.bAdHoc))
                .ForMember(m => m.VisitStatus, o => o.MapFrom(s => (VisitState)s.lStatus.GetValueOrDefault()))
                .ForMember(m => m.Status, o => o.MapFrom(s => (StatusState)s.lStatusId.GetValueOrDefault()))
                .ForMember(m => m.UpdatedOn, o => o.MapFrom(s => s.dtUpdate))
                .ForMember(m => m.IsMicroVisit, o => o.MapFrom(s => s.bMicroVisit))
                .ForMember(m => m.LabReceivedOn, o => o.MapFrom(s => s.dtLabReceived))
                .ForMember(m => m.CompletedOn, o => o.MapFrom(s => s.dtComplete))
                .ForMember(m => m.UsePercentageForReplicates, o => o.MapFrom(s => s.bReplicatePercentage))
                .ForMember(m => m.IsCompletenessChecker, o => o.MapFrom(s => s.bCompletenessChecker))
                .ForMember(m => m.SubStatus, o => o.MapFrom(s => s.sStatusName.ToVisitRecordStatus()))
                .ForMember(m => m.ImportDelayUnit, o => o.MapFrom(s => (HighFrequencyUnit?)s.yImportDelayUnit))
                .ForMember(m => m.DataFrequencyUnit, o => o.MapFrom(s => (HighFrequencyUnit?)s.yDataFrequencyUnit))
                .ForMember(m => m.VariableManagementMode, o => o.MapFrom((s, _) => !s.bManageTestCosts
                    ? !s.bManageSuites
                        ? GridMode.Variables
                        : !s.bManualVariables ? GridMode.Suites : GridMode.SuitesAndVariables
                    : GridMode.SampleTemplates))
                .ForMember(m => m.SendReminder, o => o.MapFrom(s => (EmailState)s.lSendReminder.GetValueOrDefault()))
                .ForMember(m => m.SendStatusReport, o => o.MapFrom(s => (EmailState)s.lSendStatusReport.GetValueOrDefault()))
                .ForMember(m => m.SendMissingSamples, o => o.MapFrom(s => (EmailState)s.lSendMissingSamples.GetValueOrDefault()))
                .ForMember(m => m.SendMissingResults, o => o.MapFrom(s => (EmailState)s.lSendMissingResults.GetValueOrDefault()))
                .ForMember(m => m.SendSamplingComplete, o => o.MapFrom(s => (EmailState)s.lSendSamplingComplete.GetValueOrDefault()))
                .ForMember(m => m.FieldReportSendStatus, o => o.MapFrom(s => (EmailState)s.yFieldReportSendStatus))
                .ForMember(m => m.IncludeAllSampleTypes, o => o.MapFrom(s => s.bAllSampleTypes));

            // Template items from this row are never inherited. The item id is the test cost id,
            // not a row id, and the stored order is kept so callers can sort on it.
            CreateMap<VisitRecordSampleTemplateResult, OrderedInheritedItem>()
                .ForMember(m => m.Id, o => o.MapFrom(s => s.lTestCostId))
                .ForMember(m => m.Ordering, o => o.MapFrom(s => s.lOrder));

            // Status arrives as text and is converted through ToVisitRecordStatus, the same
            // conversion the full visit record uses. The record id is renamed to Id, and the
            // dates are copied unchanged.
            CreateMap<VisitRecordByDateRangeResult, FilteredVisitRecord>()
                .ForMember(m => m.Id, o => o.MapFrom(s => s.lVisitRecordId))
                .ForMember(m => m.Status, o => o.MapFrom(s => s.sStatus.ToVisitRecordStatus()))
                .ForMember(m => m.ActualDate, o => o.MapFrom(s => s.dtActual))
                .ForMember(m => m.CompletedOn, o => o.MapFrom(s => s.dtComplete))
                .ForMember(m => m.LabReceivedOn, o => o.MapFrom(s => s.dtLabReceived))
                .ForMember(m => m.PlannedDate, o => o.MapFrom(s => s.dtPlanned))
                .ForMember(m => m.EndVisitDate, o => o.MapFrom(s => s.dtEndVisit))
                .ForMember(m => m.OriginalPlannedDate, o => o.MapFrom(s => s.dtOriginalPlanned));

            CreateMap<VisitRecordMonitoringWindowResult, VisitRecordMonitoringWindow>()
                .ForMember(m => m.EndDate, o => o.MapFrom(s => s.dtEnd));
    
        }
    }
}
