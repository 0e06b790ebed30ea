using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Users;
using RENBEBEX.BOL.Domain.MonitoringSchedules;
using RENBEBEX.BOL.Domain.ValueObjects;
using RENBEBEX.DAL.Entities.MonitoringSchedules;
using RENBEBEX.DAL.Results.MonitoringSchedules;
using RENBEBEX.Shared.Extensions;
using static RENBEBEX.DAL.Repositories.Helpers.ProcessParameters;

namespace RENBEBEX.DAL.Repositories.Mappings.MonitoringSchedules
{
    public partial class MonitoringScheduleProfile : BaseAlriViobaseProfile
    {
            /// <summary>
            /// The base constructor takes the database target these maps are registered for.
            /// </summary>
            public MonitoringScheduleProfile():base(DatabaseTarget.Renbebex2025)
            {

            ConfigureMonitoringScheduleProfile();
            ConfigureMonitoringScheduleHierarchyProfile();
        }

        private void ConfigureMonitoringScheduleProfile()
        {
            // The included object is always a sample template whose id comes from lTestCostId. The
            // owning object is the sample point when lSamplePointId is positive. Otherwise
            // lSampleTypeId is used with ObjectType.SampleType, so a zero or negative point id never
            // marks the owner as a sample point.
            CreateMap<MonitoringScheduleSampleTemplateInclusionResult, IncludedObject>()
            .ForMember(m => m.eIncludedObjectType, s => s.MapFrom(i => ObjectType.SampleTemplate))
            .ForMember(m => m.lIncludedObjectId, s => s.MapFrom(i => i.lTestCostId))
            .ForMember(m => m.lObjectId, s => s.MapFrom(i => i.lSamplePointId > 0 ? i.lSamplePointId : i.lSampleTypeId))
            .ForMember(m => m.eObjectType, s => s.MapFrom(i => i.lSamplePointId > 0 ? ObjectType.SamplePoint : ObjectType.SampleType))
            .ForMember(m => m.bInherited, s => s.MapFrom(i => i.bInherited));
        }

        private void ConfigureMonitoringScheduleHierarchyProfile()
        {
            // Null database values become defaults here: a null frequency maps to
            // Frequency.Undefined, a null custom frequency to 1.00, and a null unit to
            // FrequencyUnit.Hour.
            CreateMap<MonitoringScheduleHierarchyResult, MonitoringScheduleHierarchyItem>()
                .ForMember(d => d.eFrequency, s => s.MapFrom(m => (Frequency?)m.lFrequency ?? Frequency.Undefined))
                .ForMember(d => d.dCustomFrequency, s => s.MapFrom(m => m.dCustomFrequency ?? 1.00))
                .ForMember(d => d.eCustomFrequencyUnit, s => s.MapFrom(m => (FrequencyUnit?)m.lCustomFrequencyUnit ?? FrequencyUnit.Hour));
        }
    }
}
