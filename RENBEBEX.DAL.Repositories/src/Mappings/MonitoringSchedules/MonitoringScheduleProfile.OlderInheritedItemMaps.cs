/*
 * Registers the AutoMapper maps that turn monitoring-schedule query result rows into domain
 * objects. One map builds a full MonitoringSchedule and leaves a long list of its members unset.
 * The other maps reduce each kind of linked row (data source, source family, contact, site, sample
 * point group, sample point, sample template and sample type) to an item carrying an id and an
 * inherited flag. Some of those items also carry an order, and the sample point item also carries
 * a status. All maps are declared in the constructor, so they exist once the profile is added to
 * an AutoMapper configuration.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;
using RENBEBEX.BOL.Domain.MonitoringSchedules;
using RENBEBEX.DAL.Results.MonitoringSchedules;

namespace RENBEBEX.DAL.Repositories.Mappings.MonitoringSchedules
{
    /// <summary>
    /// This profile registers the maps from monitoring-schedule query results onto domain objects.
    /// Because it derives from BaseAlriViobaseProfile, it picks up whatever shared configuration
    /// that base class sets.
    /// </summary>
    public class MonitoringScheduleProfile : BaseAlriViobaseProfile
    {

        /// <summary>
        /// The base class constructor runs before this body, so the maps below are added on top of
        /// whatever that base class has already configured.
        /// </summary>
        public MonitoringScheduleProfile() { 

            // Each listed member is ignored, so AutoMapper neither fills it from the result row
            // nor reports it as unmapped when the configuration is validated. Those members keep
            // whatever value a newly constructed MonitoringSchedule gives them. Every other member
            // is filled by AutoMapper's matching of names, so renaming a result column or a domain
            // property changes what is copied without any error here.
            CreateMap<usp_MonitoringSchedule_ListBySelection_Result, MonitoringSchedule>()
                .ForMember(d => d.TestId, opts => opts.Ignore())
                .ForMember(d => d.Status, opts => opts.Ignore())
                .ForMember(d => d.MonthlyLocationHour, opts => opts.Ignore())
                .ForMember(d => d.MonthlyType, opts => opts.Ignore())
                .ForMember(d => d.WeeklyDays, opts => opts.Ignore())
                .ForMember(d => d.WeeklyWeeks, opts => opts.Ignore())
                .ForMember(d => d.LabNotificationEmail, opts => opts.Ignore())
                .ForMember(d => d.LastDateSampledToUPC, opts => opts.Ignore())
                .ForMember(d => d.DateSampledFromUPC, opts => opts.Ignore())
                .ForMember(d => d.IsValid, opts => opts.Ignore())
                .ForMember(d => d.Comment1, opts => opts.Ignore())
                .ForMember(d => d.Comment2, opts => opts.Ignore())
                .ForMember(d => d.ProgramType, opts => opts.Ignore())
                .ForMember(d => d.LastScheduleRun, opts => opts.Ignore())
                .ForMember(d => d.DisableChemReview, opts => opts.Ignore())
                .ForMember(d => d.ChemReview, opts => opts.Ignore())
                .ForMember(d => d.LabDistributionEmails, opts => opts.Ignore())
                .ForMember(d => d.AgencyEmailCopy, opts => opts.Ignore())
                .ForMember(d => d.AgencyEmailCallout, opts => opts.Ignore())
                .ForMember(d => d.HighFrequency, opts => opts.Ignore())
                .ForMember(d => d.HighFrequencyUnit, opts => opts.Ignore())
                .ForMember(d => d.SamplingDuration, opts => opts.Ignore())
                .ForMember(d => d.SamplingRate, opts => opts.Ignore())
                .ForMember(d => d.DaysOffset, opts => opts.Ignore())
                .ForMember(d => d.SamplingCount, opts => opts.Ignore())
                .ForMember(d => d.WeekCycleWeekDay, opts => opts.Ignore())
                .ForMember(d => d.IsTestAdHocOnly, opts => opts.Ignore())
                .ForMember(d => d.DONRValue, opts => opts.Ignore())
                .ForMember(d => d.EventResultsId, opts => opts.Ignore())
                .ForMember(d => d.EventResultsHML, opts => opts.Ignore())
                .ForMember(d => d.lAnalysisTurnaroundId, opts => opts.Ignore())
                .ForMember(d => d.sProcessAdvisory, opts => opts.Ignore())
                .ForMember(d => d.tDateTestInitiated, opts => opts.Ignore())
                .ForMember(d => d.sTestMethodTitle, opts => opts.Ignore())
                .ForMember(d => d.lRENBEBEXTestApprovalID, opts => opts.Ignore())
                .ForMember(d => d.labDistributionArray, opts => opts.Ignore())
                .ForMember(d => d.agencydistributionArray, opts => opts.Ignore())
                .ForMember(d => d.bDocExist, opts => opts.Ignore())
                .ForMember(d => d.sTestMethodEnvId, opts => opts.Ignore())
                .ForMember(d => d.sTestMethodTitle, opts => opts.Ignore())
                .ForMember(d => d.UPCTestId, opts => opts.Ignore())
                .ForMember(d => d.UPCCompanyId, opts => opts.Ignore())
                .ForMember(d => d.UPCFacilityId, opts => opts.Ignore())
                .ForMember(d => d.IsUpcReportable, opts => opts.Ignore())
                .ForMember(d => d.MinimumDurationInSeconds, opts => opts.Ignore())
                ;

            // Each of the following maps uses the same pattern: one type-specific id column
            // becomes Id, and bInherited becomes IsInherited. For data source rows, the id comes
            // from lSourceId.
            CreateMap<MonitoringScheduleDataSourceResult, InheritedItem>()
                .ForMember(d => d.Id, opts => opts.MapFrom(s => s.lSourceId))
                .ForMember(d => d.IsInherited, opts => opts.MapFrom(s => s.bInherited));

            // For source family rows, Id comes from lSourceFamilyId rather than lSourceId, so
            // family ids and source ids stay distinct.
            CreateMap<MonitoringScheduleDataSourceFamilyResult, InheritedItem>()
                .ForMember(d => d.Id, opts => opts.MapFrom(s => s.lSourceFamilyId))
                .ForMember(d => d.IsInherited, opts => opts.MapFrom(s => s.bInherited));

            // For contact rows, Id comes from lContactID.
            CreateMap<MonitoringScheduleContactResult, InheritedItem>()
                .ForMember(d => d.Id, opts => opts.MapFrom(s => s.lContactID))
                .ForMember(d => d.IsInherited, opts => opts.MapFrom(s => s.bInherited));

            // For site rows, Id comes from lSiteId.
            CreateMap<MonitoringScheduleSiteResult, InheritedItem>()
                .ForMember(d => d.Id, opts => opts.MapFrom(s => s.lSiteId))
                .ForMember(d => d.IsInherited, opts => opts.MapFrom(s => s.bInherited));

            // For sample point group rows, Id comes from lGroupId.
            CreateMap<MonitoringScheduleSamplePointGroupResult, InheritedItem>()
                .ForMember(d => d.Id, opts => opts.MapFrom(s => s.lGroupId))
                .ForMember(d => d.IsInherited, opts => opts.MapFrom(s => s.bInherited));

            // Sample point rows also carry an order and a status. Status is a two-way choice: an
            // lSampleStatus of 1 gives SampleStatus.Locked, and any other value, for example 0 or
            // 2, gives SampleStatus.None.
            CreateMap<MonitoringScheduleSamplePointStatusResult, SamplePointInheritedItem>()
                .ForMember(d => d.Id, opts => opts.MapFrom(s => s.lSamplePointId))
                .ForMember(d => d.IsInherited, opts => opts.MapFrom(s => s.bInherited))
                .ForMember(d => d.Order, opts => opts.MapFrom(s => s.lOrder))
                .ForMember(d => d.Status, opts => opts.MapFrom(s => s.lSampleStatus == 1 ? SampleStatus.Locked : SampleStatus.None));

            // For sample template rows, Id comes from lTestCostId and Order comes from lOrder, so
            // the position each template held in the result is kept.
            CreateMap<MonitoringScheduleSampleTemplateResult, OrderedInheritedItem>()
                .ForMember(d => d.Id, opts => opts.MapFrom(s => s.lTestCostId))
                .ForMember(d => d.IsInherited, opts => opts.MapFrom(s => s.bInherited))
                .ForMember(d => d.Order, opts => opts.MapFrom(s => s.lOrder));

            // For sample type rows, Id comes from lSampleTypeId, with no order or status mapped.
            CreateMap<MonitoringScheduleSampleTypeResult, InheritedItem>()
                .ForMember(d => d.Id, opts => opts.MapFrom(s => s.lSampleTypeId))
                .ForMember(d => d.IsInherited, opts => opts.MapFrom(s => s.bInherited));
        }
    }
}
