/*
 * Registers AutoMapper maps that turn monitoring schedule domain objects (folders, folder items
 * and schedules) into API response models. The folder and schedule maps each gather three flat
 * update fields from the source into one nested UpdateInformationResponse. The schedule map leaves
 * its inherited-item lists and some display fields unmapped so that other code can fill them. It
 * also writes the schedule's child collections into collections the destination already holds.
 */
using System.Data.Common;
using AutoMapper;
using RENBEBEX.PrinoNex.Models.Responses.MonitoringSchedules;
using RENBEBEX.BOL.Domain.MonitoringSchedules;
using RENBEBEX.PrinoNex.Models.Responses.Objects;

namespace RENBEBEX.PrinoNex.Mappings.MonitoringSchedules
{
    /// <summary>
    /// Profile that AutoMapper discovers and loads; every map here is registered once, in the
    /// constructor.
    /// </summary>
    public class MonitoringScheduleProfile : Profile
    {
        public MonitoringScheduleProfile()
        {
            // Folder source members without an explicit rule map by matching names. Only
            // UpdateInformation is built by hand, from UpdateDate, UpdateUserId and
            // UpdateUsername.
            CreateMap<MonitoringScheduleFolder, MonitoringScheduleFolderResponse>()
               .ForMember(dest => dest.UpdateInformation, o => o.MapFrom(s => new UpdateInformationResponse()
               {
                   Date = s.UpdateDate,
                   UserId = s.UpdateUserId,
                   UserName = s.UpdateUsername
               }));

            // Id and Name are mapped explicitly onto members of the same name. Any other members
            // still map by AutoMapper's name matching.
            CreateMap<MonitoringScheduleFolderItem, MonitoringScheduleFolderItemResponse>()
               .ForMember(dest => dest.Id, o => o.MapFrom(s => s.Id))
               .ForMember(dest => dest.Name, o => o.MapFrom(s => s.Name));

            // Unlike the folder map, the update date here comes from the source member Update
            // rather than UpdateDate. The Ignore rules leave those members at whatever value the
            // response type starts with, and they also stop configuration validation from
            // reporting them as unmapped. The last block pairs MapFrom with UseDestinationValue,
            // so each mapped collection is written into the instance the destination member
            // already holds instead of a newly created one. As a result, a response that starts
            // those members as null receives no collection from this map.
            CreateMap<MonitoringSchedule, MonitoringScheduleResponse>()
              .ForMember(dest => dest.UpdateInformation, o => o.MapFrom(s => new UpdateInformationResponse()
              {
                  Date = s.Update,
                  UserId = s.UpdateUserId,
                  UserName = s.UpdateUsername
              }))
              .ForMember(dest => dest.StatusName, o => o.Ignore())
              .ForMember(dest => dest.IsEFormNotification, o => o.Ignore())
              .ForMember(dest => dest.AttachmentInheritedItems, o => o.Ignore())
              .ForMember(dest => dest.RecipientInheritedItems, o => o.Ignore())
              .ForMember(dest => dest.IncludedObjects, o => o.Ignore())
              .ForMember(dest => dest.ExcludedObjects, o => o.Ignore())
              .ForMember(dest => dest.Documents, o => o.Ignore())
              .ForMember(dest => dest.SamplePointGroupInheritedItems, o => o.Ignore())
              .ForMember(dest => dest.SamplePointInheritedItems, o => o.Ignore())
              .ForMember(dest => dest.SampleTemplateInheritedItems, o => o.Ignore())
              .ForMember(dest => dest.SampleTypeInheritedItems, o => o.Ignore())
              .ForMember(dest => dest.QAQCBlankInheritedItems, o => o.Ignore())
              .ForMember(dest => dest.QAQCReplicateInheritedItems, o => o.Ignore())
              .ForMember(dest => dest.VariableInheritedItems, o => o.Ignore())
              .ForMember(dest => dest.VariableSuiteInheritedItems, o => o.Ignore())
              .ForMember(dest => dest.ContactInheritedItems, o => o.Ignore())
              .ForMember(dest => dest.SiteInheritedItems, o => o.Ignore())
              .ForMember(dest => dest.DataSourceFamilyInheritedItems, o => o.Ignore())
              .ForMember(dest => dest.DataSourceInheritedItems, o => o.Ignore())
              .ForMember(dest => dest.AlertAttachments, o => { o.MapFrom(s => s.AlertAttachments); o.UseDestinationValue(); })
              .ForMember(dest => dest.AlertRecipients, o => { o.MapFrom(s => s.AlertRecipients); o.UseDestinationValue(); })
              .ForMember(dest => dest.DataSourceFamilies, o => { o.MapFrom(s => s.DataSourceFamilies); o.UseDestinationValue(); })
              .ForMember(dest => dest.DataSources, o => { o.MapFrom(s => s.DataSources); o.UseDestinationValue(); })
              .ForMember(dest => dest.Exclusions, o => { o.MapFrom(s => s.Exclusions); o.UseDestinationValue(); })
              .ForMember(dest => dest.Inclusions, o => { o.MapFrom(s => s.Inclusions); o.UseDestinationValue(); })
              .ForMember(dest => dest.QAQCBlanks, o => { o.MapFrom(s => s.QAQCBlanks); o.UseDestinationValue(); })
              .ForMember(dest => dest.QAQCReplicates, o => { o.MapFrom(s => s.QAQCReplicates); o.UseDestinationValue(); })
              .ForMember(dest => dest.Contacts, o => { o.MapFrom(s => s.Contacts); o.UseDestinationValue(); })
              .ForMember(dest => dest.Sites, o => { o.MapFrom(s => s.Sites); o.UseDestinationValue(); })
              .ForMember(dest => dest.SamplePointGroups, o => { o.MapFrom(s => s.SamplePointGroups); o.UseDestinationValue(); })
              .ForMember(dest => dest.SamplePoints, o => { o.MapFrom(s => s.SamplePoints); o.UseDestinationValue(); })
              .ForMember(dest => dest.SampleTemplates, o => { o.MapFrom(s => s.SampleTemplates); o.UseDestinationValue(); })
              .ForMember(dest => dest.SampleTypes, o => { o.MapFrom(s => s.SampleTypes); o.UseDestinationValue(); })
              .ForMember(dest => dest.Variables, o => { o.MapFrom(s => s.Variables); o.UseDestinationValue(); })
              .ForMember(dest => dest.VariableSuites, o => { o.MapFrom(s => s.VariableSuites); o.UseDestinationValue(); });
        }
    }
}
