/*
 * Registers AutoMapper maps that turn visit-record result rows into domain objects: full visit
 * records, ordered inherited items built from sample template rows, and filtered visit records
 * from date-range rows. The constructor declares all three maps; members not configured here are
 * matched by AutoMapper's own name conventions.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Common.Extensions;
using RENBEBEX.BOL.Domain.Enums.Common;
using RENBEBEX.BOL.Domain.Enums.Common.Extensions;
using RENBEBEX.BOL.Domain.Enums.Data;
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules.Extensions;
using RENBEBEX.BOL.Domain.MonitoringSchedules;
using RENBEBEX.BOL.Domain.Sampling.TestData.Extensions;
using RENBEBEX.DAL.Results.MonitoringSchedules;

namespace RENBEBEX.DAL.Repositories.Mappings.MonitoringSchedules
{
    /// <summary>
    ///     Auto mapper profile class for visits with provided mapping configurations.
    /// </summary>
    public class VisitProfile : BaseAlriViobaseProfile
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="VisitProfile"/> class and provides mapping configurations.
        /// </summary>
        public VisitProfile()
        {
            // Ignored members are left unset by this map and keep their defaults. Status comes
            // from parsing the status name string, and the numeric columns are cast straight to
            // enums, so a number with no matching enum member passes through unchecked. Grid mode
            // is chosen by priority: bManageTestCosts true always gives TestCosts; otherwise
            // bManageSuites false gives Tests; otherwise bManualVariables picks
            // SuitesWithVariables when true and Suites when false. For example, flags false, true,
            // true give SuitesWithVariables. lHighFrequencyUnit reads yImportDelayUnit and
            // lHighFrequencyTimes reads yDataFrequencyUnit. The last two email settings also read
            // source columns with different names.
            CreateMap<VisitRecordResult, VisitRecord>()
                .ForMember(d => d.eTransaction, s => s.Ignore())
                .ForMember(d => d.eSourceService, s => s.Ignore())
                .ForMember(d => d.sAnalysis, s => s.Ignore())
                .ForMember(d => d.sSampling, s => s.Ignore())
                .ForMember(d => d.sSelectedAnalysisSuiteIds, s => s.Ignore())
                .ForMember(d => d.sSelectedSampleTypeSuiteIds, s => s.Ignore())
                .ForMember(d => d.sSelectedManualTestIds, s => s.Ignore())
                .ForMember(d => d.sSelectedAutomatedTestIds, s => s.Ignore())
                .ForMember(d => d.sExternalNotifications, s => s.Ignore())
                .ForMember(d => d.eVisitRecordStatus, opt => opt
                    .MapFrom(s => s.sStatusName.ToVisitRecordStatus()))
                .ForMember(d => d.lHighFrequencyUnit, opt => opt
                    .MapFrom(s => (HighFrequencyUnit?)s.yImportDelayUnit))
                .ForMember(d => d.lHighFrequencyTimes, opt => opt
                    .MapFrom(s => (HighFrequencyUnit?)s.yDataFrequencyUnit))
                .ForMember(d => d.eGridMode, opt => opt
                    .MapFrom((s, _) => !s.bManageTestCosts
                        ? !s.bManageSuites
                            ? GridMode.Tests
                            : !s.bManualVariables ? GridMode.Suites : GridMode.SuitesWithVariables
                        : GridMode.TestCosts))
                .ForMember(d => d.lSendReminder, opt => opt
                    .MapFrom(s => (EmailState)s.lSendReminder))
                .ForMember(d => d.lSendStatusReport, opt => opt
                    .MapFrom(s => (EmailState)s.lSendStatusReport))
                .ForMember(d => d.lSendMissingSamples, opt => opt
                    .MapFrom(s => (EmailState)s.lSendMissingSamples))
                .ForMember(d => d.lSendMissingResults, opt => opt
                    .MapFrom(s => (EmailState)s.lSendMissingResults))
                .ForMember(d => d.lSendSamplingComplete, opt => opt
                    .MapFrom(s => (EmailState)s.lSendSamplingComplete))
                .ForMember(d => d.lSendFieldResults, opt => opt
                    .MapFrom(s => (EmailState)s.lSendFieldResultsReceived))
                .ForMember(d => d.lSendFieldReportStatus, opt => opt
                    .MapFrom(s => (EmailState)s.yFieldReportSendStatus))
                .ForMember(d => d.bAllSampleTypes, opt => opt
                    .MapFrom(s => s.bAllSampleTypes));

            // Every item built from a sample template row is marked non-manual, with bManual fixed
            // to false. Its identifier is taken from the row's test cost id, and its order is
            // copied directly.
            CreateMap<VisitRecordSampleTemplateResult, OrderedInheritedItem>()
                .ForMember(d => d.bManual, opt => opt
                    .MapFrom(s => false))
                .ForMember(d => d.lId, opt => opt
                    .MapFrom(s => s.lTestCostId))
                .ForMember(d => d.lOrder, opt => opt
                    .MapFrom(s => s.lOrder));

            // The filtered record's id comes from lVisitRecordId, and its status is parsed from
            // the sStatus string by the same extension that the full visit record map uses. The
            // four dates are copied one-to-one.
            CreateMap<VisitRecordByDateRangeResult, FilteredVisitRecord>()
                .ForMember(d => d.lId, opt => opt
                    .MapFrom(s => s.lVisitRecordId))
                .ForMember(d => d.eVisitRecordStatus, opt => opt
                    .MapFrom(s => s.sStatus.ToVisitRecordStatus()))
                .ForMember(d => d.dtActual, opt => opt
                    .MapFrom(s => s.dtActual))
                .ForMember(d => d.dtComplete, opt => opt
                    .MapFrom(s => s.dtComplete))
                .ForMember(d => d.dtLabReceived, opt => opt
                    .MapFrom(s => s.dtLabReceived))
                .ForMember(d => d.dtPlanned, opt => opt
                    .MapFrom(s => s.dtPlanned));
        }
    }
}
