/*
 * Registers AutoMapper maps between the folder and parent-search request models and their domain
 * types in both directions, and from the hierarchical schedule domain type to its response. The
 * maps exist only once AutoMapper loads this profile into its configuration.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;
using RENBEBEX.BOL.Domain.MonitoringSchedules;
using RENBEBEX.PrinoNex.Models.Requests.Folders;
using RENBEBEX.PrinoNex.Models.Requests.MonitoringSchedules;
using RENBEBEX.PrinoNex.Models.Responses.MonitoringSchedules;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Mappings.MonitoringSchedules
{
    public class MonitoringScheduleProfile : Profile
    {
        public MonitoringScheduleProfile()
        {
            #region To Request
            // UseDestinationValue makes AutoMapper fill the Items collection the destination
            // already holds instead of assigning a new one. ForAllMembers extends that reuse to
            // every member, and ReverseMap adds the folder-to-request direction.
            CreateMap<FolderRequest, MonitoringScheduleFolder>()
                .ForMember(dest => dest.Items, cf => { cf.MapFrom(src => src.Items); cf.UseDestinationValue(); })
                .ForAllMembers(m => m.UseDestinationValue())
                .ReverseMap();

            // Each pair becomes one folder item, with Key going to Id and Value to Value;
            // IsDeleted and IsNonEditable are skipped, so they keep whatever the destination item
            // already has.
            CreateMap<KeyValuePair<int, string>, MonitoringScheduleFolderItem>()
                .ForMember(dest => dest.Id, cf => cf.MapFrom(src => src.Key))
                .ForMember(dest => dest.Value, cf => cf.MapFrom(src => src.Value))
                .ForMember(dest => dest.IsDeleted, cf => cf.Ignore())
                .ForMember(dest => dest.IsNonEditable, cf => cf.Ignore())
                .ReverseMap();

            // The explicit casts carry the numbers across unchanged, so a number with no named
            // FrequencyUnit or Frequency member is not rejected here.
            CreateMap<ParentSearchRequest, ParentSearch>()
                .ForMember(dest => dest.CustomFrequencyUnit, cf => cf.MapFrom(src => (FrequencyUnit)src.CustomFrequencyUnit))
                .ForMember(dest => dest.Frequency, cf => cf.MapFrom(src => (Frequency)src.Frequency))
                .ReverseMap();
            #endregion

            #region To Response
            // Every listed collection is filled into the instance the response already holds
            // rather than replaced, and ForAllMembers applies the same reuse to the other members;
            // this map defines no reverse direction.
            CreateMap<HierarchicalMonitoringSchedule, HierarchicalMonitoringScheduleResponse>()
                .ForMember(dest => dest.Inclusions, cf => { cf.MapFrom(src => src.Inclusions); cf.UseDestinationValue(); })
                .ForMember(dest => dest.Exclusions, cf => { cf.MapFrom(src => src.Exclusions); cf.UseDestinationValue(); })
                .ForMember(dest => dest.Hierarchy, cf => { cf.MapFrom(src => src.Hierarchy); cf.UseDestinationValue(); })
                .ForMember(dest => dest.Sites, cf => { cf.MapFrom(src => src.Sites); cf.UseDestinationValue(); })
                .ForMember(dest => dest.VariableSuites, cf => { cf.MapFrom(src => src.VariableSuites); cf.UseDestinationValue(); })
                .ForMember(dest => dest.Variables, cf => { cf.MapFrom(src => src.Variables); cf.UseDestinationValue(); })
                .ForMember(dest => dest.SampleTypes, cf => { cf.MapFrom(src => src.SampleTypes); cf.UseDestinationValue(); })
                .ForMember(dest => dest.SampleTemplates, cf => { cf.MapFrom(src => src.SampleTemplates); cf.UseDestinationValue(); })
                .ForMember(dest => dest.SamplePoints, cf => { cf.MapFrom(src => src.SamplePoints); cf.UseDestinationValue(); })
                .ForMember(dest => dest.SamplePointGroups, cf => { cf.MapFrom(src => src.SamplePointGroups); cf.UseDestinationValue(); })
                .ForMember(dest => dest.DataSources, cf => { cf.MapFrom(src => src.DataSources); cf.UseDestinationValue(); })
                .ForMember(dest => dest.Replicates, cf => { cf.MapFrom(src => src.Replicates); cf.UseDestinationValue(); })
                .ForAllMembers(o => o.UseDestinationValue());
            #endregion
        }
    }
}
