#region Using Directives

using RENBEBEX.BOL.Domain.Enums.Assets;
using RENBEBEX.BOL.Domain.Enums.Assets.Factors;
using RENBEBEX.BOL.Domain.Enums.Assets.StandardDisplaySettings;
using RENBEBEX.BOL.Domain.Enums.Communications;
using RENBEBEX.BOL.Domain.Enums.Documents.DocumentExtension;
using RENBEBEX.BOL.Domain.Enums.Documents;
using RENBEBEX.BOL.Domain.Enums.Hierarchies;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules.AlertPresets;
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules.AlertPresets.Normalisation;
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules.CalculatedAlerts;
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules.RsRegulations;
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules.SamplePointFlow;
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules.Simulation;
using RENBEBEX.BOL.Domain.Enums.Recipes;
using RENBEBEX.BOL.Domain.Enums.Regulations;
using RENBEBEX.BOL.Domain.Enums.Reports.KpiReports;
using RENBEBEX.BOL.Domain.Enums.Reports;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Enums.Tasks;
using RENBEBEX.BOL.Domain.Enums.Testing;
using RENBEBEX.BOL.Domain.Enums.Works.WorkFlows;
using RENBEBEX.BOL.Domain.MonitoringSchedules;
using RENBEBEX.BOL.Domain.MonitoringSchedules.AttachmentInheritance;
using RENBEBEX.BOL.Domain.MonitoringSchedules.Simulation;
using RENBEBEX.DAL.EF.Entities;
using RENBEBEX.DAL.Results.MonitoringSchedules;
using System.Linq;

#endregion

namespace RENBEBEX.DAL.Repositories.Mappings.MonitoringSchedules
{
    /// <summary>
    /// AutoMapper profile for mapping MonitoringScheduleResult (EF Core query result) to MonitoringSchedule domain entity.
    /// This profile handles the conversion from Entity Framework query results to domain business objects.
    /// </summary>
    public partial class MonitoringScheduleProfile : BaseAlriViobaseProfile
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MonitoringScheduleProfile"/> class.
        /// </summary>
        public MonitoringScheduleProfile()
        {
            // Map from MonitoringScheduleResult (EF query result) to MonitoringSchedule (domain entity)
            // Note: The result contains C# properties directly (already prefixed with l/h/i/s/d/b)
            CreateMap<MonitoringScheduleResult, MonitoringSchedule>()
                .ForMember(dest => dest.lMonitoringScheduleID, opt => opt.MapFrom(src => src.lMonitoringScheduleID))
                .ForMember(dest => dest.lStatusID, opt => opt.MapFrom(src => (StatusState)src.lStatusID))
                .ForMember(dest => dest.sName, opt => opt.Ignore())
                .ForMember(dest => dest.yInitialDateOffsetOption, opt => opt.MapFrom(src => (FrequencyOffset)src.yInitialDateOffsetOption))
                .ForMember(dest => dest.yDataFrequencyUnit, opt => opt.MapFrom(src => (HighFrequencyUnit?)src.yDataFrequencyUnit))
                .ForMember(dest => dest.lDataFrequencyUnit, opt => opt.MapFrom(src => (FrequencyUnit?)src.lAnalysisDelayUnits))
                .ForMember(dest => dest.yDataFrequency, opt => opt.MapFrom(src => src.dCustomFrequency ?? 1.0))
                .ForMember(dest => dest.yUnitType, opt => opt.MapFrom(src => (FrequencyUnit?)src.lCustomFrequencyUnit ?? FrequencyUnit.Minute))
                .ForMember(dest => dest.yDataRetentionUnit, opt => opt.MapFrom(src => (HighFrequencyUnit?)src.yImportDelayUnit))
                .ForMember(dest => dest.lImportDelayUnits, opt => opt.MapFrom(src => (FrequencyUnit)src.lReminderDelayUnits))
                .ForMember(dest => dest.lSamplingDelayUnits, opt => opt.MapFrom(src => (FrequencyUnit)src.lSampleDelayUnits))
                .ForMember(dest => dest.lSimpleAnalysisDelayUnits, opt => opt.MapFrom(src => (FrequencyUnit?)src.lStatusReportDelayUnits))
                .ForMember(dest => dest.lFrequency, opt => opt.MapFrom(src => (Frequency?)src.lFrequency ?? Frequency.Daily))
                .ForMember(dest => dest.yOffsetDayOfWeekID, opt => opt.MapFrom(src => src.yOffsetDayOfWeekID))
                .ForMember(dest => dest.sSamplingCompleteMessage, opt => opt.MapFrom(src => src.sSamplingCompleteMessage))
                .ForMember(dest => dest.sSamplingCompleteSubject, opt => opt.MapFrom(src => src.sSamplingCompleteSubject))
                .ForMember(dest => dest.bAdHoc, opt => opt.MapFrom(src => src.bAdHoc))
                .ForMember(dest => dest.bReplicatePercentage, opt => opt.MapFrom(src => (bool?)src.bReplicatePercentage))
                .ForMember(dest => dest.bActive, opt => opt.MapFrom(src => !src.bInactive))
                .ForMember(dest => dest.lParentMonitoringScheduleID, opt => opt.MapFrom(src => src.lParentMonitoringScheduleID))
                .ForMember(dest => dest.bAutoCreateSampleRefs, opt => opt.MapFrom(src => src.bAutoCreateSampleRefs))
                .ForMember(dest => dest.eGridMode, opt => opt.MapFrom((src, dest) =>
                    src.bManageTestCosts ? GridMode.TestCosts :
                    src.bManageSuites ? (src.bManualVariables ? GridMode.Variables : GridMode.Suites) :
                    GridMode.Settings))
                .ForMember(dest => dest.bHasChildren, opt => opt.MapFrom(src => src.bHasChildren == 1))
                .ForMember(dest => dest.yTestTypeIDs, opt => opt.Ignore());

            // Map MonitoringScheduleAlertAttachmentResult to AttachmentInheritedItem
            CreateMap<MonitoringScheduleAlertAttachmentResult, AttachmentInheritedItem>()
                .ForMember(dest => dest.eEventType, opt => opt.MapFrom(src => (AlertType)src.lEventType))
                .ForMember(dest => dest.bInherited, opt => opt.MapFrom(src => src.bInherited));

            // Map MonitoringScheduleResult to MonitoringScheduleFolderItem (for folder browser)
            CreateMap<MonitoringScheduleResult, MonitoringScheduleFolderItem>()
                .ForMember(dest => dest.lMonitoringScheduleID, opt => opt.MapFrom(src => src.lMonitoringScheduleID))
                .ForMember(dest => dest.bInactive, opt => opt.MapFrom(src => src.bInactive))
                .ForMember(dest => dest.bAdHoc, opt => opt.MapFrom(src => src.bAdHoc))
                .ForMember(dest => dest.bInAHierarchy, opt => opt.MapFrom(src => src.bInAHierarchy == 1));

            // Map MonitoringScheduleForFolderResult to MonitoringScheduleFolderItem (for simple folder query)
            CreateMap<MonitoringScheduleForFolderResult, MonitoringScheduleFolderItem>()
                .ForMember(dest => dest.lMonitoringScheduleID, opt => opt.MapFrom(s => s.lMonitoringScheduleID))
                .ForMember(dest => dest.bInactive, opt => opt.MapFrom(s => s.bInactive))
                .ForMember(dest => dest.bAdHoc, opt => opt.MapFrom(s => s.bAdHoc));
        }

        #endregion
    }
}
