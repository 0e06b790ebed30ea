/*
 * Registers AutoMapper conversions that turn data-layer rows and the schedule entity into domain
 * objects, in one direction only: every map created here has a result or entity type as its
 * source. The constructor builds all maps in one pass, and AutoMapper applies them later whenever
 * a caller asks it to convert one of these source types. Members that are not configured
 * explicitly are matched by name. Raw numeric columns are cast straight to domain enums, and
 * missing values are filled with fixed defaults. The three full schedule maps share the
 * CheckIsActive helper to set IsActive, and many small maps turn rows into id/name pairs for
 * lists.
 */
using System.Collections.Generic;

using AutoMapper;

using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.MonitoringSchedules;

using MonitoringScheduleEntity = RENBEBEX.DAL.Entities.MonitoringSchedules.MonitoringSchedule;
using MonitoringScheduleDomain = RENBEBEX.BOL.Domain.MonitoringSchedules.MonitoringSchedule;
using MonitoringScheduleResult = RENBEBEX.DAL.Results.MonitoringSchedules.MonitoringScheduleResult;
using MonitoringScheduleHierarchyResult = RENBEBEX.DAL.Results.MonitoringSchedules.MonitoringScheduleHierarchyResult;
using MonitoringScheduleHierarchyItem = RENBEBEX.BOL.Domain.MonitoringSchedules.MonitoringScheduleHierarchyItem;

using ListResult = RENBEBEX.DAL.Results.MonitoringSchedules.usp_MonitoringSchedule_ListBySelection_Result;
using ParentListResult = RENBEBEX.DAL.Results.MonitoringSchedules.ParentMonitoringScheduleResult;
using ModeListResult = RENBEBEX.DAL.Results.MonitoringSchedules.MonitoringScheduleModeResult;
using DataSourceResult = RENBEBEX.DAL.Results.MonitoringSchedules.MonitoringScheduleDataSourceResult;
using DataSourceFamilyResult = RENBEBEX.DAL.Results.MonitoringSchedules.MonitoringScheduleDataSourceFamilyResult;
using AttachmentResult = RENBEBEX.DAL.Results.MonitoringSchedules.MonitoringScheduleAlertAttachmentResult;
using AlertAttachmentResult = RENBEBEX.DAL.Results.MonitoringSchedules.HierarchicalAlertAttachmentResult;
using AlertRecipientResult = RENBEBEX.DAL.Results.MonitoringSchedules.HierarchicalAlertRecipientResult;
using MonitoringScheduleContactResult = RENBEBEX.DAL.Results.MonitoringSchedules.MonitoringScheduleContactResult;
using ExportResult = RENBEBEX.DAL.Results.MonitoringSchedules.MeasureLabExportResult;
using SelectedResult = RENBEBEX.DAL.Results.MonitoringSchedules.MonitoringScheduleSamplePointStatusResult;
using MonitoringScheduleFolderResult = RENBEBEX.DAL.Results.MonitoringSchedules.MonitoringScheduleFolderResult;
using MonitoringScheduleSiteResult = RENBEBEX.DAL.Results.MonitoringSchedules.MonitoringScheduleSiteResult;
using MonitoringScheduleFolderItem = RENBEBEX.BOL.Domain.MonitoringSchedules.MonitoringScheduleFolderItem;
using MonitoringScheduleForFolderResult = RENBEBEX.DAL.Results.MonitoringSchedules.MonitoringScheduleForFolderResult;
using AttachmentInheritedItem = RENBEBEX.BOL.Domain.MonitoringSchedules.AttachmentInheritedItem;
using MonitoringScheduleSamplePointGroupResult = RENBEBEX.DAL.Results.MonitoringSchedules.MonitoringScheduleSamplePointGroupResult;
using MonitoringScheduleSamplePointResult = RENBEBEX.DAL.Results.MonitoringSchedules.MonitoringScheduleSamplePointResult;
using HierarchicalSampleTemplateResult = RENBEBEX.DAL.Results.MonitoringSchedules.HierarchicalSampleTemplateResult;
using MonitoringScheduleSampleTemplateResult = RENBEBEX.DAL.Results.MonitoringSchedules.MonitoringScheduleSampleTemplateResult;
using HierarchicalSamplePointResult = RENBEBEX.DAL.Results.MonitoringSchedules.HierarchicalSamplePointResult;
using MonitoringScheduleSampleTypeResult = RENBEBEX.DAL.Results.MonitoringSchedules.MonitoringScheduleSampleTypeResult;
using MonitoringScheduleVariableResult = RENBEBEX.DAL.Results.MonitoringSchedules.MonitoringScheduleVariableResult;
using QAQCSampleTypeResult = RENBEBEX.DAL.Results.MonitoringSchedules.QAQCSampleTypeResult;
using SampleTypeInheritedItem = RENBEBEX.BOL.Domain.MonitoringSchedules.SampleTypeInheritedItem;
using MonitoringScheduleVariableSuiteResult = RENBEBEX.DAL.Results.MonitoringSchedules.MonitoringScheduleVariableSuiteResult;
using HierarchicalItemResult = RENBEBEX.DAL.Results.MonitoringSchedules.HierarchicalItemResult;
using HierarchicalItem = RENBEBEX.BOL.Domain.MonitoringSchedules.HierarchicalItem;
using HierarchicalAlertAttachment = RENBEBEX.BOL.Domain.MonitoringSchedules.HierarchicalAlertAttachment;
using HierarchicalAlertRecipient = RENBEBEX.BOL.Domain.MonitoringSchedules.HierarchicalAlertRecipient;
using HierarchicalSampleTemplate = RENBEBEX.BOL.Domain.MonitoringSchedules.HierarchicalSampleTemplate;
using HierarchicalSamplePoint = RENBEBEX.BOL.Domain.MonitoringSchedules.HierarchicalSamplePoint;
using MonitoringScheduleSampleTypeUnselectedResult = RENBEBEX.DAL.Results.MonitoringSchedules.MonitoringScheduleSampleTypeUnselectedResult;
using MonitoringScheduleSampleTemplateUnselectedResult = RENBEBEX.DAL.Results.MonitoringSchedules.MonitoringScheduleSampleTemplateUnselectedResult;
using LaboratoryMeasure = RENBEBEX.BOL.Domain.MonitoringSchedules.LaboratoryMeasure;
using MeasureLabExportResult = RENBEBEX.DAL.Results.MonitoringSchedules.MeasureLabExportResult;
using MonitoringScheduleVariableExclusionResult = RENBEBEX.DAL.Results.MonitoringSchedules.MonitoringScheduleVariableExclusionResult;
using ExcludedObject = RENBEBEX.BOL.Domain.MonitoringSchedules.ExcludedObject;
using MonitoringScheduleVariableSuiteExclusionResult = RENBEBEX.DAL.Results.MonitoringSchedules.MonitoringScheduleVariableSuiteExclusionResult;
using MonitoringScheduleSampleTemplateExclusionResult = RENBEBEX.DAL.Results.MonitoringSchedules.MonitoringScheduleSampleTemplateExclusionResult;
using MonitoringScheduleVariableInclusionResult = RENBEBEX.DAL.Results.MonitoringSchedules.MonitoringScheduleVariableInclusionResult;
using IncludedObject = RENBEBEX.BOL.Domain.MonitoringSchedules.IncludedObject;
using MonitoringScheduleVariableSuiteInclusionResult = RENBEBEX.DAL.Results.MonitoringSchedules.MonitoringScheduleVariableSuiteInclusionResult;
using MonitoringScheduleSampleTemplateInclusionResult = RENBEBEX.DAL.Results.MonitoringSchedules.MonitoringScheduleSampleTemplateInclusionResult;
using MonitoringScheduleWithDeletedVisitsResult = RENBEBEX.DAL.Results.MonitoringSchedules.MonitoringScheduleWithDeletedVisitsResult;

using domain = RENBEBEX.BOL.Domain;

namespace RENBEBEX.DAL.Repositories.Mappings.MonitoringSchedules
{
    /// <summary>
    /// The mapping profile to convert from Scheduled Monitoring Point objects to the DAL result objects and vice versa.
    /// </summary>
    public partial class MonitoringScheduleProfile : BaseAlriViobaseProfile
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the MonitoringScheduleProfile class setting up the mappings.
        /// </summary>
        public MonitoringScheduleProfile()
        {
            // Full schedule row to domain schedule. The enum casts do no range check, so a code
            // with no matching enum member still passes through as that numeric value. Null
            // frequency settings get fixed defaults: Frequency becomes Daily, CustomFrequency
            // becomes 1 and CustomFrequencyUnit becomes Hours. AnalysisDelayUnits and
            // StatusReportDelayUnits are always Hours, whatever the row holds.
            // VariableManagementMode checks the flags in order and the first true one wins. For
            // example, bManageTestCosts false, bManageSuites true and bManualVariables false gives
            // Suites. If bManageTestCosts is true, the result is SampleTemplates regardless of the
            // other two flags.
            CreateMap<MonitoringScheduleResult, MonitoringScheduleDomain>()
            .ForMember(d => d.Id, o => o.MapFrom(s => s.lMonitoringScheduleID))
            .ForMember(d => d.Status, o => o.MapFrom(s => (StatusState)s.lStatusID))
            .ForMember(d => d.UpdateUsername, o => o.Ignore())
            .ForMember(d => d.InitialOffset, o => o.MapFrom(s => (FrequencyOffset)s.yInitialDateOffsetOption))
            .ForMember(d => d.DataFrequencyUnit, o => o.MapFrom(s => (HighFrequencyUnit?)s.yDataFrequencyUnit))
            .ForMember(d => d.AnalysisDelayUnits, o => o.MapFrom(s => (FrequencyUnit?)FrequencyUnit.Hours))
            .ForMember(d => d.CustomFrequency, o => o.MapFrom(s => s.dCustomFrequency.HasValue ? s.dCustomFrequency.Value : 1))
            .ForMember(d => d.CustomFrequencyUnit, o => o.MapFrom(s => s.lCustomFrequencyUnit.HasValue ? (FrequencyUnit)s.lCustomFrequencyUnit : FrequencyUnit.Hours))
            .ForMember(d => d.ImportDelayUnit, o => o.MapFrom(s => (HighFrequencyUnit?)s.yImportDelayUnit))
            .ForMember(d => d.ReminderDelayUnits, o => o.MapFrom(s => (FrequencyUnit)s.lReminderDelayUnits))
            .ForMember(d => d.SampleDelayUnits, o => o.MapFrom(s => (FrequencyUnit)s.lSampleDelayUnits))
            .ForMember(d => d.StatusReportDelayUnits, o => o.MapFrom(s => (FrequencyUnit?)FrequencyUnit.Hours))
            .ForMember(d => d.Frequency, o => o.MapFrom(s => s.lFrequency.HasValue ? (Frequency)s.lFrequency.Value : Frequency.Daily))
            .ForMember(d => d.OffsetDayOfWeek, o => o.MapFrom(s => s.yOffsetDayOfWeekID))
            .ForMember(d => d.SendSamplingCompleteMessage, o => o.MapFrom(s => s.sSamplingCompleteMessage))
            .ForMember(d => d.SendSamplingCompleteSubject, o => o.MapFrom(s => s.sSamplingCompleteSubject))
            .ForMember(d => d.IsAdHoc, o => o.MapFrom(s => s.bAdHoc))
            .ForMember(d => d.UsePercentageForReplicates, o => o.MapFrom(s => (bool?)s.bReplicatePercentage))
            .ForMember(d => d.IsActive, o => o.MapFrom(s => CheckIsActive(s)))
            .ForMember(d => d.ParentId, o => o.MapFrom(s => (int?)s.lParentMonitoringScheduleID))
            .ForMember(d => d.AutomaticSampleRefs, o => o.MapFrom(s => s.bAutoCreateSampleRefs))
            .ForMember(d => d.VariableManagementMode, o => o.MapFrom((s, d) => s.bManageTestCosts ? GridMode.SampleTemplates : s.bManageSuites ? (s.bManualVariables ? GridMode.SuitesAndVariables : GridMode.Suites) : GridMode.Variables))
            .ForMember(d => d.HasChildren, o => o.MapFrom(s => s.bHasChildren == 1))
            .ForMember(d => d.DocumentIds, o => o.Ignore()); // ignore link to monitoring schedule

            // Alert attachment row to AttachmentInheritedItem. The numeric lEventType is cast to
            // AlertType without validation, and bInherited says whether the attachment comes from
            // a parent rather than being set on this schedule. All other members are matched by
            // name.
            CreateMap<AttachmentResult, AttachmentInheritedItem>()
             .ForMember(d => d.AlertType, o => o.MapFrom(s => (AlertType)s.lEventType))
             .ForMember(d => d.IsInherited, o => o.MapFrom(s => s.bInherited));

            // Schedule row to the lighter folder-tree item. bInAHierarchy is numeric, not boolean,
            // so only a value of exactly 1 sets IsInAHierarchy. Any other value, including 2,
            // gives false.
            CreateMap<MonitoringScheduleResult, MonitoringScheduleFolderItem>()
            .ForMember(d => d.Id, o => o.MapFrom(s => s.lMonitoringScheduleID))
            .ForMember(d => d.IsInactive, o => o.MapFrom(s => s.bInactive))
            .ForMember(d => d.IsAdHoc, o => o.MapFrom(s => s.bAdHoc))
            .ForMember(d => d.IsInAHierarchy, o => o.MapFrom(s => s.bInAHierarchy == 1));

            // Same member rules as the previous map but from the folder-specific row type. Both
            // sources must keep the same column names, or one of the two maps will drift from the
            // other.
            CreateMap<MonitoringScheduleForFolderResult, MonitoringScheduleFolderItem>()
            .ForMember(d => d.Id, o => o.MapFrom(s => s.lMonitoringScheduleID))
            .ForMember(d => d.IsInactive, o => o.MapFrom(s => s.bInactive))
            .ForMember(d => d.IsAdHoc, o => o.MapFrom(s => s.bAdHoc))
            .ForMember(d => d.IsInAHierarchy, o => o.MapFrom(s => s.bInAHierarchy == 1));

            // KeyValuePair exposes only read-only properties, so the pair must be built through
            // its constructor with ConstructUsing. Member-by-member mapping cannot set the key or
            // value. Here the key is the folder id and the value is the folder name.
            CreateMap<MonitoringScheduleFolderResult, KeyValuePair<int, string>>()
            .ConstructUsing(s => new KeyValuePair<int, string>(s.lMonitoringScheduleFolderID, s.sFolderName));

            // Sample point row to an id/long-name pair, built through the constructor for the same
            // reason as the folder pair.
            CreateMap<MonitoringScheduleSamplePointResult, KeyValuePair<int, string>>()
            .ConstructUsing(s => new KeyValuePair<int, string>(s.lSamplePointId, s.sLongName));

            // Folder row to domain folder. Id, Name and UpdateDate come from differently named
            // columns. Any remaining members are matched by name.
            CreateMap<MonitoringScheduleFolderResult, MonitoringScheduleFolder>()
            .ForMember(d => d.Id, o => o.MapFrom(s => s.lMonitoringScheduleFolderID))
            .ForMember(d => d.Name, o => o.MapFrom(s => s.sFolderName))
            .ForMember(d => d.UpdateDate, o => o.MapFrom(s => s.dtUpdate));
            // Entity to domain schedule, for callers that load through the entity rather than a
            // result row. The management flags are nullable here, and GetValueOrDefault treats
            // null as false. So all three null gives Variables, the same as all false. HasChildren
            // is ignored, so it keeps whatever value the domain object is constructed with.
            CreateMap<MonitoringScheduleEntity, MonitoringScheduleDomain>()
            .ForMember(d => d.Status, o => o.MapFrom(s => (StatusState)s.StatusId))
            .ForMember(d => d.DataFrequencyUnit, o => o.MapFrom(s => (HighFrequencyUnit?)s.DataFrequencyUnit))
            .ForMember(d => d.ImportDelayUnit, o => o.MapFrom(s => (HighFrequencyUnit?)s.ImportDelayUnit))
            .ForMember(d => d.InitialOffset, o => o.MapFrom(s => (FrequencyOffset)s.InitialOffset))
            .ForMember(d => d.ParentId, o => o.MapFrom(s => s.ParentMonitoringScheduleId))
            .ForMember(d => d.IsActive, o => o.MapFrom(s => CheckIsActive(s)))
            .ForMember(d => d.VariableManagementMode, o => o.MapFrom((s, d) => s.ManageTestCosts.GetValueOrDefault() ? GridMode.SampleTemplates : s.ManageSuites.GetValueOrDefault() ? (s.ManualVariables.GetValueOrDefault() ? GridMode.SuitesAndVariables : GridMode.Suites) : GridMode.Variables))
            .ForMember(d => d.UpdateUsername, o => o.Ignore())
            .ForMember(d => d.HasChildren, o => o.Ignore())
            .ForMember(d => d.DocumentIds, o => o.Ignore()); // ignore link to monitoring schedule

            // List rows carry only summary columns. Apart from Id, IsActive and IsAdHoc, and
            // whatever else matches by name, every listed member is ignored. Those members keep
            // their constructor defaults, so a schedule mapped this way must not be saved back as
            // if it were fully loaded. The Ignore calls also stop AutoMapper's configuration
            // validation from reporting these members as unmapped. A member added to the domain
            // schedule that this row cannot supply needs another Ignore here.
            CreateMap<ListResult, MonitoringScheduleDomain>()
            .ForMember(d => d.Id, o => o.MapFrom(s => s.lMonitoringScheduleID))
            .ForMember(d => d.IsActive, o => o.MapFrom(s => CheckIsActive(s)))
            .ForMember(d => d.IsAdHoc, o => o.MapFrom(s => s.bAdHoc))
            .ForMember(d => d.AutoReactivation, o => o.Ignore())
            .ForMember(d => d.AutoReactivationContactId, o => o.Ignore())
            .ForMember(d => d.HasChildren, o => o.Ignore())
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
            .ForMember(d => d.DocumentIds, o => o.Ignore()); // ignore link to monitoring schedule

            // Parent-schedule row to an id/name pair, built through the constructor, for a choice
            // list.
            CreateMap<ParentListResult, KeyValuePair<int, string>>()
            .ConstructUsing(s => new KeyValuePair<int, string>(s.lMonitoringScheduleId, s.sName));

            // Schedule row to an id/name pair using the same constructor pattern as the parent
            // list.
            CreateMap<ModeListResult, KeyValuePair<int, string>>()
            .ConstructUsing(s => new KeyValuePair<int, string>(s.lMonitoringScheduleId, s.sName));

            // Data source row to InheritedItem. Id comes from lSourceId and IsInherited from
            // bInherited. The next several maps follow the same pattern and differ only in which
            // id column feeds Id.
            CreateMap<DataSourceResult, InheritedItem>()
            .ForMember(d => d.Id, o => o.MapFrom(s => s.lSourceId))
            .ForMember(d => d.IsInherited, o => o.MapFrom(s => s.bInherited));

            // Data source family: Id comes from lSourceFamilyId.
            CreateMap<DataSourceFamilyResult, InheritedItem>()
            .ForMember(d => d.Id, o => o.MapFrom(s => s.lSourceFamilyId))
            .ForMember(d => d.IsInherited, o => o.MapFrom(s => s.bInherited));

            // Contact: Id comes from lContactID. Note the upper-case ID, unlike most columns in
            // this profile.
            CreateMap<MonitoringScheduleContactResult, InheritedItem>()
            .ForMember(d => d.Id, o => o.MapFrom(s => s.lContactID))
            .ForMember(d => d.IsInherited, o => o.MapFrom(s => s.bInherited));

            // Site: Id comes from lSiteId.
            CreateMap<MonitoringScheduleSiteResult, InheritedItem>()
            .ForMember(d => d.Id, o => o.MapFrom(s => s.lSiteId))
            .ForMember(d => d.IsInherited, o => o.MapFrom(s => s.bInherited));

            // Sample point group: Id comes from lGroupId.
            CreateMap<MonitoringScheduleSamplePointGroupResult, InheritedItem>()
            .ForMember(d => d.Id, o => o.MapFrom(s => s.lGroupId))
            .ForMember(d => d.IsInherited, o => o.MapFrom(s => s.bInherited));

            // Selected sample point with its order and status. Only an lSampleStatus of exactly 1
            // maps to Incomplete. Every other value, including 0, 2 or negatives, becomes
            // NotScheduled.
            CreateMap<SelectedResult, SamplePointInheritedItem>()
            .ForMember(d => d.Id, o => o.MapFrom(s => s.lSamplePointId))
            .ForMember(d => d.IsInherited, o => o.MapFrom(s => s.bInherited))
            .ForMember(d => d.Ordering, o => o.MapFrom(s => s.lOrder))
            .ForMember(d => d.Status, o => o.MapFrom(s => s.lSampleStatus == 1 ? SampleStatus.Incomplete : SampleStatus.NotScheduled));

            // Sample template link. Id is taken from lTestCostId, and lOrder is kept as Ordering
            // so the list can keep its order.
            CreateMap<MonitoringScheduleSampleTemplateResult, OrderedInheritedItem>()
            .ForMember(d => d.Id, o => o.MapFrom(s => s.lTestCostId))
            .ForMember(d => d.IsInherited, o => o.MapFrom(s => s.bInherited))
            .ForMember(d => d.Ordering, o => o.MapFrom(s => s.lOrder));

            // Sample type: Id comes from lSampleTypeId.
            CreateMap<MonitoringScheduleSampleTypeResult, InheritedItem>()
            .ForMember(d => d.Id, o => o.MapFrom(s => s.lSampleTypeId))
            .ForMember(d => d.IsInherited, o => o.MapFrom(s => s.bInherited));

            // Variable: Id comes from lVariableId.
            CreateMap<MonitoringScheduleVariableResult, InheritedItem>()
            .ForMember(d => d.Id, o => o.MapFrom(s => s.lVariableId))
            .ForMember(d => d.IsInherited, o => o.MapFrom(s => s.bInherited));

            // Variable suite: Id comes from lSuiteId.
            CreateMap<MonitoringScheduleVariableSuiteResult, InheritedItem>()
            .ForMember(d => d.Id, o => o.MapFrom(s => s.lSuiteId))
            .ForMember(d => d.IsInherited, o => o.MapFrom(s => s.bInherited));

            // QA/QC sample type row. It sets Id and SpecialRuleId from the prefixed columns, and
            // the remaining members, such as any inheritance flag, rely on name matching.
            CreateMap<QAQCSampleTypeResult, SampleTypeInheritedItem>()
            .ForMember(d => d.Id, o => o.MapFrom(s => s.lSampleTypeId))
            .ForMember(d => d.SpecialRuleId, o => o.MapFrom(s => s.lSampleTypeSpecialRuleId));

            // No explicit members. Every destination member must match a source member by name, or
            // AutoMapper leaves it unset, and configuration validation reports it.
            CreateMap<HierarchicalItemResult, HierarchicalItem>();

            // Only Ordering needs explicit mapping from lOrder. The rest is matched by name.
            CreateMap<HierarchicalSampleTemplateResult, HierarchicalSampleTemplate>()
            .ForMember(d => d.Ordering, o => o.MapFrom(s => s.lOrder));

            // Applies the same status rule as the selected sample point map: 1 gives Incomplete
            // and anything else gives NotScheduled. It also takes Ordering from lOrder.
            CreateMap<HierarchicalSamplePointResult, HierarchicalSamplePoint>()
            .ForMember(d => d.Status, o => o.MapFrom(s => s.lSampleStatus == 1 ? SampleStatus.Incomplete : SampleStatus.NotScheduled))
            .ForMember(d => d.Ordering, o => o.MapFrom(s => s.lOrder));

            // This row stores the event type in lEventType.
            CreateMap<AlertAttachmentResult, HierarchicalAlertAttachment>()
            .ForMember(d => d.AlertType, o => o.MapFrom(s => (AlertType)s.lEventType));

            // The recipient row names the same concept yEventType. Each map must read its own
            // column name when either row type changes.
            CreateMap<AlertRecipientResult, HierarchicalAlertRecipient>()
            .ForMember(d => d.AlertType, o => o.MapFrom(s => (AlertType)s.yEventType));

            // Sample type not yet selected on the schedule, as an id/name pair for a picker list.
            CreateMap<MonitoringScheduleSampleTypeUnselectedResult, KeyValuePair<int, string>>()
            .ConstructUsing(s => new KeyValuePair<int, string>(s.lSampleTypeId, s.sSampleType));

            // Sample template not yet selected, as a pair of lTestCostId and sDetCode.
            CreateMap<MonitoringScheduleSampleTemplateUnselectedResult, KeyValuePair<int, string>>()
            .ConstructUsing(s => new KeyValuePair<int, string>(s.lTestCostId, s.sDetCode));

            // Export row to LaboratoryMeasure. Name is taken from sLongName and the other members
            // match by name.
            CreateMap<MeasureLabExportResult, LaboratoryMeasure>()
            .ForMember(d => d.Name, o => o.MapFrom(s => s.sLongName));

            // Variable exclusion row. Each row targets either a sample point or a sample type: a
            // positive lSamplePointId wins, otherwise the sample type is used. For example,
            // lSamplePointId 0 and lSampleTypeId 7 give ExcludedObjectId 7 with type SampleType.
            // lSamplePointId 12 gives 12 with type SamplePoint, whatever the sample type column
            // holds.
            CreateMap<MonitoringScheduleVariableExclusionResult, ExcludedObject>()
                .ForMember(d => d.ObjectType, o => o.MapFrom(s => ObjectType.Variable))
                .ForMember(d => d.ObjectId, o => o.MapFrom(s => s.lVariableId))
                .ForMember(d => d.ExcludedObjectId, o => o.MapFrom(s => s.lSamplePointId > 0 ? s.lSamplePointId : s.lSampleTypeId))
                .ForMember(d => d.ExcludedObjectType, o => o.MapFrom(s => s.lSamplePointId > 0 ? ObjectType.SamplePoint : ObjectType.SampleType))
                .ForMember(d => d.IsInherited, o => o.MapFrom(s => s.bInherited));

            // Same point-or-type selection as the variable exclusion, with the object being a
            // suite identified by lSuiteId.
            CreateMap<MonitoringScheduleVariableSuiteExclusionResult, ExcludedObject>()
                .ForMember(d => d.ObjectType, o => o.MapFrom(s => ObjectType.VariableSuite))
                .ForMember(d => d.ObjectId, o => o.MapFrom(s => s.lSuiteId))
                .ForMember(d => d.ExcludedObjectId, o => o.MapFrom(s => s.lSamplePointId > 0 ? s.lSamplePointId : s.lSampleTypeId))
                .ForMember(d => d.ExcludedObjectType, o => o.MapFrom(s => s.lSamplePointId > 0 ? ObjectType.SamplePoint : ObjectType.SampleType))
                .ForMember(d => d.IsInherited, o => o.MapFrom(s => s.bInherited));

            // Same selection again, with the object being a sample template identified by
            // lTestCostId.
            CreateMap<MonitoringScheduleSampleTemplateExclusionResult, ExcludedObject>()
                .ForMember(d => d.ObjectType, o => o.MapFrom(s => ObjectType.SampleTemplate))
                .ForMember(d => d.ObjectId, o => o.MapFrom(s => s.lTestCostId))
                .ForMember(d => d.ExcludedObjectId, o => o.MapFrom(s => s.lSamplePointId > 0 ? s.lSamplePointId : s.lSampleTypeId))
                .ForMember(d => d.ExcludedObjectType, o => o.MapFrom(s => s.lSamplePointId > 0 ? ObjectType.SamplePoint : ObjectType.SampleType))
                .ForMember(d => d.IsInherited, o => o.MapFrom(s => s.bInherited));

            // Inclusions mirror the exclusion maps field for field but fill IncludedObject. A
            // positive lSamplePointId again selects SamplePoint, and zero or less falls back to
            // lSampleTypeId.
            CreateMap<MonitoringScheduleVariableInclusionResult, IncludedObject>()
                .ForMember(d => d.ObjectType, o => o.MapFrom(s => ObjectType.Variable))
                .ForMember(d => d.ObjectId, o => o.MapFrom(s => s.lVariableId))
                .ForMember(d => d.IncludedObjectId, o => o.MapFrom(s => s.lSamplePointId > 0 ? s.lSamplePointId : s.lSampleTypeId))
                .ForMember(d => d.IncludedObjectType, o => o.MapFrom(s => s.lSamplePointId > 0 ? ObjectType.SamplePoint : ObjectType.SampleType))
                .ForMember(d => d.IsInherited, o => o.MapFrom(s => s.bInherited));

            // Suite inclusion: ObjectId comes from lSuiteId, and the target follows the same
            // point-or-type rule.
            CreateMap<MonitoringScheduleVariableSuiteInclusionResult, IncludedObject>()
                .ForMember(d => d.ObjectType, o => o.MapFrom(s => ObjectType.VariableSuite))
                .ForMember(d => d.ObjectId, o => o.MapFrom(s => s.lSuiteId))
                .ForMember(d => d.IncludedObjectId, o => o.MapFrom(s => s.lSamplePointId > 0 ? s.lSamplePointId : s.lSampleTypeId))
                .ForMember(d => d.IncludedObjectType, o => o.MapFrom(s => s.lSamplePointId > 0 ? ObjectType.SamplePoint : ObjectType.SampleType))
                .ForMember(d => d.IsInherited, o => o.MapFrom(s => s.bInherited));

            // Sample template inclusion: ObjectId comes from lTestCostId, and the target follows
            // the same point-or-type rule.
            CreateMap<MonitoringScheduleSampleTemplateInclusionResult, IncludedObject>()
                .ForMember(d => d.ObjectType, o => o.MapFrom(s => ObjectType.SampleTemplate))
                .ForMember(d => d.ObjectId, o => o.MapFrom(s => s.lTestCostId))
                .ForMember(d => d.IncludedObjectId, o => o.MapFrom(s => s.lSamplePointId > 0 ? s.lSamplePointId : s.lSampleTypeId))
                .ForMember(d => d.IncludedObjectType, o => o.MapFrom(s => s.lSamplePointId > 0 ? ObjectType.SamplePoint : ObjectType.SampleType))
                .ForMember(d => d.IsInherited, o => o.MapFrom(s => s.bInherited));

            // Schedule row from the deleted-visits query, as an id/name pair built through the
            // constructor.
            CreateMap<MonitoringScheduleWithDeletedVisitsResult, KeyValuePair<int, string>>()
            .ConstructUsing(s => new KeyValuePair<int, string>(s.lMonitoringScheduleId, s.sName));

            // Hierarchy item. It applies the same frequency defaults as the full schedule map:
            // null lFrequency gives Daily, null dCustomFrequency gives 1 and null
            // lCustomFrequencyUnit gives Hours. The two maps should change together.
            CreateMap<MonitoringScheduleHierarchyResult, MonitoringScheduleHierarchyItem>()
            .ForMember(d => d.Frequency, o => o.MapFrom(s => s.lFrequency.HasValue ? (Frequency)s.lFrequency.Value : Frequency.Daily))
            .ForMember(d => d.CustomFrequency, o => o.MapFrom(s => s.dCustomFrequency.HasValue ? s.dCustomFrequency.Value : 1))
            .ForMember(d => d.CustomFrequencyUnit, o => o.MapFrom(s => s.lCustomFrequencyUnit.HasValue ? (FrequencyUnit)s.lCustomFrequencyUnit : FrequencyUnit.Hours));

        }
        #endregion
        #region Helpers
        /// <summary>
        /// Check if schedule is active
        /// </summary>
        /// <param name="s">The MonitoringScheduleEntity or MonitoringScheduleResult.</param>
        /// <returns>true if active, false if not.</returns>
        public bool CheckIsActive(dynamic s)
        {
            // The parameter is dynamic, so the StatusId lookup is bound at run time. Any object
            // passed in must expose a member named StatusId, otherwise the binder throws when the
            // map runs. The result is true only when that value equals 1, and any other value
            // gives false.
            return s.StatusId == 1;
        }


        #endregion
    }
}
