/*
 * AutoMapper profile that maps monitoring schedules between domain objects, incoming requests and
 * outgoing responses. Collection members are mostly configured with UseDestinationValue, so
 * AutoMapper fills the collection instance already on the destination object instead of assigning
 * a new one. Members not listed here are matched by name convention.
 */
using System.Collections.Generic;
using AutoMapper;
using RENBEBEX.BOL.Domain.MonitoringSchedules;
using RENBEBEX.PrinoNex.Models.Requests.MonitoringSchedules;
using RENBEBEX.PrinoNex.Models.Responses.MonitoringSchedules;

namespace RENBEBEX.PrinoNex.Mappings.MonitoringSchedules;

public class MonitoringScheduleProfile : Profile
{
    public MonitoringScheduleProfile()
    {
        // Hierarchy is written into the response's existing Hierarchy instance rather than
        // replacing it.
        CreateMap<MonitoringSchedule, MonitoringScheduleResponse>()
            .ForMember(x => x.Hierarchy, x => { x.MapFrom(s => s.Hierarchy); x.UseDestinationValue(); });

        // Id, LastRunDate and ObjectSpecificData are ignored, so mapping a request onto an
        // existing schedule keeps those values, and a newly created schedule gets their defaults.
        // DocumentIds has no UseDestinationValue, so the destination gets a newly built collection
        // rather than a refilled one.
        CreateMap<MonitoringScheduleRequest, MonitoringSchedule>()
            .ForMember(x => x.Id, x => x.Ignore())
            .ForMember(x => x.LastRunDate, x => x.Ignore())
            .ForMember(x => x.ObjectSpecificData, x => x.Ignore())
            .ForMember(x => x.AlertAttachments, x => { x.MapFrom(s => s.AlertAttachments); x.UseDestinationValue(); })
            .ForMember(x => x.AlertRecipients, x => { x.MapFrom(s => s.AlertRecipients); x.UseDestinationValue(); })
            .ForMember(x => x.DataSourceFamilies, x => { x.MapFrom(s => s.DataSourceFamilies); x.UseDestinationValue(); })
            .ForMember(x => x.DataSources, x => { x.MapFrom(s => s.DataSources); x.UseDestinationValue(); })
            .ForMember(x => x.DocumentIds, x => x.MapFrom(s => s.DocumentIds))
            .ForMember(x => x.Exclusions, x => { x.MapFrom(s => s.Exclusions); x.UseDestinationValue(); })
            .ForMember(x => x.Inclusions, x => { x.MapFrom(s => s.Inclusions); x.UseDestinationValue(); })
            .ForMember(x => x.QAQCBlanks, x => { x.MapFrom(s => s.QAQCBlanks); x.UseDestinationValue(); })
            .ForMember(x => x.QAQCReplicates, x => { x.MapFrom(s => s.QAQCReplicates); x.UseDestinationValue(); })
            .ForMember(x => x.SamplePointGroups, x => { x.MapFrom(s => s.SamplePointGroups); x.UseDestinationValue(); })
            .ForMember(x => x.SamplePoints, x => { x.MapFrom(s => s.SamplePoints); x.UseDestinationValue(); })
            .ForMember(x => x.SampleTemplates, x => { x.MapFrom(s => s.SampleTemplates); x.UseDestinationValue(); })
            .ForMember(x => x.SampleTypes, x => { x.MapFrom(s => s.SampleTypes); x.UseDestinationValue(); })
            .ForMember(x => x.Sites, x => { x.MapFrom(s => s.Sites); x.UseDestinationValue(); })
            .ForMember(x => x.Contacts, x => { x.MapFrom(s => s.Contacts); x.UseDestinationValue(); })
            .ForMember(x => x.Variables, x => { x.MapFrom(s => s.Variables); x.UseDestinationValue(); })
            .ForMember(x => x.VariableSuites, x => { x.MapFrom(s => s.VariableSuites); x.UseDestinationValue(); });

        // Turns one dictionary entry into an item: the pair (5, 2.5) becomes Id 5 and Value 2.5.
        // DescriptiveValue and Inherited are ignored and keep whatever the new item starts with.
        CreateMap<KeyValuePair<int, double>, SampleTypeInheritedItem>()
            .ForMember(x => x.Id, x => x.MapFrom(s => s.Key))
            .ForMember(x => x.Value, x => x.MapFrom(s => s.Value))
            .ForMember(x => x.DescriptiveValue, x => x.Ignore())
            .ForMember(x => x.Inherited, x => x.Ignore());

        // Only these five collections are mapped into the response's existing instances; Blanks is
        // filled from the source's Blanks.
        CreateMap<HierarchicalMonitoringSchedule, HierarchicalMonitoringScheduleResponse>()
            .ForMember(x => x.Blanks, x => { x.MapFrom(s => s.Blanks); x.UseDestinationValue(); })
            .ForMember(x => x.AlertAttachments, x => { x.MapFrom(s => s.AlertAttachments); x.UseDestinationValue(); })
            .ForMember(x => x.AlertRecipients, x => { x.MapFrom(s => s.AlertRecipients); x.UseDestinationValue(); })
            .ForMember(x => x.Contacts, x => { x.MapFrom(s => s.Contacts); x.UseDestinationValue(); })
            .ForMember(x => x.DataSourceFamilies, x => { x.MapFrom(s => s.DataSourceFamilies); x.UseDestinationValue(); });
    }
}
