/*
 * Registers AutoMapper conversions between monitoring schedule domain objects and the API's
 * request and response models, in both directions. Outbound maps turn folders, schedules,
 * inherited items and hierarchical schedules into response types. Inbound maps turn schedule,
 * folder and parent search requests into domain objects. Collection members are mapped with
 * UseDestinationValue, so the destination's existing collection object is filled rather than
 * replaced. Folder name mapping reads an item from the mapping context, so callers mapping folders
 * must pass that item in the Map call's options.
 */
using System.Collections.Generic;
using AutoMapper;
using RENBEBEX.BOL.Domain.MonitoringSchedules;
using RENBEBEX.PrinoNex.Models.Requests.Folders;
using RENBEBEX.PrinoNex.Models.Requests.MonitoringSchedules;
using RENBEBEX.PrinoNex.Models.Responses.MonitoringSchedules;

namespace RENBEBEX.PrinoNex.Mappings.MonitoringSchedules
{
    public partial class MonitoringScheduleProfile : Profile
    {
        /// <summary>
        /// AutoMapper runs this constructor when the profile is added to its configuration, and
        /// every map in the profile is registered here.
        /// </summary>
        public MonitoringScheduleProfile()
        {
            // Folders map field by field, except for the name, the schedule list and the update
            // information, which is computed by UpdateInformationResolver.
            CreateMap<MonitoringScheduleFolder, MonitoringScheduleFolderResponse>()
                .ForMember(d => d.Name, o => o.MapFrom((s, d, member, context) =>
                {
                    // Folders whose Id is zero or less take their display name from the context
                    // item instead of their own Name. For example, Id 0 or -1 gives the
                    // caller-supplied text, while Id 12 gives s.Name.
                    if (s.Id <= 0)
                    {
                        // Items is a string-keyed dictionary, so mapping such a folder without an
                        // AllFolderName entry in the Map options fails at this lookup. Folders
                        // with positive Ids never reach it.
                        return context.Items["AllFolderName"];
                    }
                    return s.Name;
                }))
                .ForMember(d => d.MonitoringSchedules, o =>
                {
                    o.MapFrom(s => s.MonitoringSchedules);
                    // UseDestinationValue keeps the response's existing MonitoringSchedules
                    // collection and fills it. A collection created by the response type's
                    // constructor, or already on a target object passed to Map, is therefore
                    // reused rather than swapped for a new one.
                    o.UseDestinationValue();
                })
                .ForMember(d => d.UpdateInfo, o => o.MapFrom(new UpdateInformationResolver()));

            // Folder items become key/value responses, with Id going to Key and Name to Value. For
            // example, Id 4 and Name "North" give Key 4 and Value "North".
            CreateMap<MonitoringScheduleFolderItem, MonitoringScheduleFolderItemResponse>()
                .ForMember(d => d.Key, o => o.MapFrom(s => s.Id))
                .ForMember(d => d.Value, o => o.MapFrom(s => s.Name));

            // KeyValuePair is a struct whose Key and Value have no setters, so its members can't
            // be filled after construction. ConstructUsing builds the pair directly from Id and
            // Name, and AutoMapper uses this map wherever a schedule has to become such a pair.
            CreateMap<MonitoringSchedule, KeyValuePair<int, string>>()
                .ConstructUsing(s => new KeyValuePair<int, string>(s.Id, s.Name));

            // Folders, HasExistingVisitRecords, Documents and ParentName are left out of this map,
            // so they stay at whatever the response held before mapping. Ignoring them also stops
            // configuration validation from reporting them as unmapped.
            CreateMap<MonitoringSchedule, MonitoringScheduleResponse>()
                .ForMember(d => d.UpdateInfo, o => o.MapFrom(new UpdateInformationResolver()))
                .ForMember(d => d.Folders, o => o.Ignore())
                .ForMember(d => d.HasExistingVisitRecords, o => o.Ignore())
                .ForMember(d => d.Documents, o => o.Ignore())
                .ForMember(d => d.ParentName, o => o.Ignore())
                .ForMember(d => d.AlertAttachments, o =>
                {
                    // Each collection in this map follows the same pattern. MapFrom names the
                    // source list, and UseDestinationValue makes AutoMapper fill the response's
                    // existing collection object. Elements are converted through whichever element
                    // map matches their types, such as the inherited item maps below.
                    o.MapFrom(s => s.AlertAttachments);
                    o.UseDestinationValue();
                })
                .ForMember(d => d.AlertRecipients, o =>
                {
                    o.MapFrom(s => s.AlertRecipients);
                    o.UseDestinationValue();
                })
                .ForMember(d => d.DataSourceFamilies, o =>
                {
                    o.MapFrom(s => s.DataSourceFamilies);
                    o.UseDestinationValue();
                })
                .ForMember(d => d.DataSources, o =>
                {
                    o.MapFrom(s => s.DataSources);
                    o.UseDestinationValue();
                })
                .ForMember(d => d.Exclusions, o =>
                {
                    o.MapFrom(s => s.Exclusions);
                    o.UseDestinationValue();
                })
                .ForMember(d => d.Inclusions, o =>
                {
                    o.MapFrom(s => s.Inclusions);
                    o.UseDestinationValue();
                })
                .ForMember(d => d.QAQCBlanks, o =>
                {
                    o.MapFrom(s => s.QAQCBlanks);
                    o.UseDestinationValue();
                })
                .ForMember(d => d.QAQCReplicates, o =>
                {
                    o.MapFrom(s => s.QAQCReplicates);
                    o.UseDestinationValue();
                })
                .ForMember(d => d.Contacts, o =>
                {
                    o.MapFrom(s => s.Contacts);
                    o.UseDestinationValue();
                })
                .ForMember(d => d.Sites, o =>
                {
                    o.MapFrom(s => s.Sites);
                    o.UseDestinationValue();
                })
                .ForMember(d => d.SamplePointGroups, o =>
                {
                    o.MapFrom(s => s.SamplePointGroups);
                    o.UseDestinationValue();
                })
                .ForMember(d => d.SamplePoints, o =>
                {
                    o.MapFrom(s => s.SamplePoints);
                    o.UseDestinationValue();
                })
                .ForMember(d => d.SampleTemplates, o =>
                {
                    o.MapFrom(s => s.SampleTemplates);
                    o.UseDestinationValue();
                })
                .ForMember(d => d.SampleTypes, o =>
                {
                    o.MapFrom(s => s.SampleTypes);
                    o.UseDestinationValue();
                })
                .ForMember(d => d.Variables, o =>
                {
                    o.MapFrom(s => s.Variables);
                    o.UseDestinationValue();
                })
                .ForMember(d => d.VariableSuites, o =>
                {
                    o.MapFrom(s => s.VariableSuites);
                    o.UseDestinationValue();
                })
                .ForMember(d => d.Hierarchy, o =>
                {
                    o.MapFrom(s => s.Hierarchy);
                    o.UseDestinationValue();
                });

            // These element maps match members by name only, so a member renamed on one side
            // silently stops being copied unless an explicit ForMember is added.
            CreateMap<InheritedItem, InheritedItemResponse>();
            CreateMap<OrderedInheritedItem, OrderedInheritedItemResponse>();
            CreateMap<SamplePointInheritedItem, SamplePointInheritedItemResponse>();
            CreateMap<SampleTypeInheritedItem, SampleTypeInheritedItemResponse>();
            CreateMap<AttachmentInheritedItem, AttachmentInheritedItemResponse>();
            CreateMap<RecipientInheritedItem, RecipientInheritedItemResponse>();

            // This is the inbound map for a schedule request. The three update audit members are
            // ignored, so mapping onto an existing schedule leaves UpdateUsername, UpdateUserId
            // and Update untouched, and a new schedule keeps their defaults.
            CreateMap<MonitoringScheduleRequest, MonitoringSchedule>()
                .ForMember(d => d.UpdateUsername, o => o.Ignore())
                .ForMember(d => d.UpdateUserId, o => o.Ignore())
                .ForMember(d => d.Update, o => o.Ignore())
                .ForMember(d => d.AlertAttachments, o =>
                {
                    // As in the response map, each request collection fills the domain object's
                    // existing collection. DocumentIds, mapped just after DataSources, is the one
                    // collection here without UseDestinationValue, so it receives a newly mapped
                    // value instead.
                    o.MapFrom(s => s.AlertAttachments);
                    o.UseDestinationValue();
                })
                .ForMember(d => d.AlertRecipients, o =>
                {
                    o.MapFrom(s => s.AlertRecipients);
                    o.UseDestinationValue();
                })
                .ForMember(d => d.DataSourceFamilies, o =>
                {
                    o.MapFrom(s => s.DataSourceFamilies);
                    o.UseDestinationValue();
                })
                .ForMember(d => d.DataSources, o =>
                {
                    o.MapFrom(s => s.DataSources);
                    o.UseDestinationValue();
                })
                .ForMember(d => d.DocumentIds, o => o.MapFrom(s => s.DocumentIds))
                .ForMember(d => d.Exclusions, o =>
                {
                    o.MapFrom(s => s.Exclusions);
                    o.UseDestinationValue();
                })
                .ForMember(d => d.Inclusions, o =>
                {
                    o.MapFrom(s => s.Inclusions);
                    o.UseDestinationValue();
                })
                .ForMember(d => d.QAQCBlanks, o =>
                {
                    o.MapFrom(s => s.QAQCBlanks);
                    o.UseDestinationValue();
                })
                .ForMember(d => d.QAQCReplicates, o =>
                {
                    o.MapFrom(s => s.QAQCReplicates);
                    o.UseDestinationValue();
                })
                .ForMember(d => d.SamplePointGroups, o =>
                {
                    o.MapFrom(s => s.SamplePointGroups);
                    o.UseDestinationValue();
                })
                .ForMember(d => d.SamplePoints, o =>
                {
                    o.MapFrom(s => s.SamplePoints);
                    o.UseDestinationValue();
                })
                .ForMember(d => d.SampleTemplates, o =>
                {
                    o.MapFrom(s => s.SampleTemplates);
                    o.UseDestinationValue();
                })
                .ForMember(d => d.SampleTypes, o =>
                {
                    o.MapFrom(s => s.SampleTypes);
                    o.UseDestinationValue();
                })
                .ForMember(d => d.Sites, o =>
                {
                    o.MapFrom(s => s.Sites);
                    o.UseDestinationValue();
                })
                .ForMember(d => d.Contacts, o =>
                {
                    o.MapFrom(s => s.Contacts);
                    o.UseDestinationValue();
                })
                .ForMember(d => d.Variables, o =>
                {
                    o.MapFrom(s => s.Variables);
                    o.UseDestinationValue();
                })
                .ForMember(d => d.VariableSuites, o =>
                {
                    o.MapFrom(s => s.VariableSuites);
                    o.UseDestinationValue();
                });

            // These are element maps for the request collections above, and like the response
            // element maps they rely on matching member names.
            CreateMap<IncludedObjectRequest, IncludedObject>();
            CreateMap<ExcludedObjectRequest, ExcludedObject>();
            CreateMap<InheritedItemRequest, InheritedItem>();
            CreateMap<OrderedInheritedItemRequest, OrderedInheritedItem>();
            CreateMap<SamplePointInheritedItemRequest, SamplePointInheritedItem>();
            // A pair of int and double becomes a sample type item, with Key as Id and Value as
            // Quantity. For example, (7, 2.5) gives Id 7 and Quantity 2.5. MinValue and
            // SpecialRuleId are ignored, so they keep their default or existing values.
            CreateMap<KeyValuePair<int, double>, SampleTypeInheritedItem>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.Key))
                .ForMember(d => d.Quantity, o => o.MapFrom(s => s.Value))
                .ForMember(d => d.MinValue, o => o.Ignore())
                .ForMember(d => d.SpecialRuleId, o => o.Ignore());
            CreateMap<AlertAttachmentInheritedItemRequest, AttachmentInheritedItem>();
            CreateMap<AlertRecipientInheritedItemRequest, RecipientInheritedItem>();
            // Frequency requests convert by matching member names, with no member-level rules.
            CreateMap<MonitoringScheduleFrequencyRequest, MonitoringScheduleFrequency>();

            // Hierarchical schedules follow the same fill-in-place pattern as the flat schedule
            // response. Here the blank and replicate lists are named Blanks and Replicates on both
            // sides, so each maps to the member of the same name.
            CreateMap<HierarchicalMonitoringSchedule, HierarchicalMonitoringScheduleResponse>()
                .ForMember(d => d.AlertAttachments, o =>
                {
                    o.MapFrom(s => s.AlertAttachments);
                    o.UseDestinationValue();
                })
                .ForMember(d => d.AlertRecipients, o =>
                {
                    o.MapFrom(s => s.AlertRecipients);
                    o.UseDestinationValue();
                })
                .ForMember(d => d.Blanks, o =>
                {
                    o.MapFrom(s => s.Blanks);
                    o.UseDestinationValue();
                })
                .ForMember(d => d.Contacts, o =>
                {
                    o.MapFrom(s => s.Contacts);
                    o.UseDestinationValue();
                })
                .ForMember(d => d.DataSourceFamilies, o =>
                {
                    o.MapFrom(s => s.DataSourceFamilies);
                    o.UseDestinationValue();
                })
                .ForMember(d => d.DataSources, o =>
                {
                    o.MapFrom(s => s.DataSources);
                    o.UseDestinationValue();
                })
                .ForMember(d => d.Exclusions, o =>
                {
                    o.MapFrom(s => s.Exclusions);
                    o.UseDestinationValue();
                })
                .ForMember(d => d.Inclusions, o =>
                {
                    o.MapFrom(s => s.Inclusions);
                    o.UseDestinationValue();
                })
                .ForMember(d => d.Replicates, o =>
                {
                    o.MapFrom(s => s.Replicates);
                    o.UseDestinationValue();
                })
                .ForMember(d => d.SamplePointGroups, o =>
                {
                    o.MapFrom(s => s.SamplePointGroups);
                    o.UseDestinationValue();
                })
                .ForMember(d => d.SamplePoints, o =>
                {
                    o.MapFrom(s => s.SamplePoints);
                    o.UseDestinationValue();
                })
                .ForMember(d => d.SampleTemplates, o =>
                {
                    o.MapFrom(s => s.SampleTemplates);
                    o.UseDestinationValue();
                })
                .ForMember(d => d.SampleTypes, o =>
                {
                    o.MapFrom(s => s.SampleTypes);
                    o.UseDestinationValue();
                })
                .ForMember(d => d.Sites, o =>
                {
                    o.MapFrom(s => s.Sites);
                    o.UseDestinationValue();
                })
                .ForMember(d => d.Variables, o =>
                {
                    o.MapFrom(s => s.Variables);
                    o.UseDestinationValue();
                })
                .ForMember(d => d.VariableSuites, o =>
                {
                    o.MapFrom(s => s.VariableSuites);
                    o.UseDestinationValue();
                })
                .ForMember(d => d.Hierarchy, o =>
                {
                    o.MapFrom(s => s.Hierarchy);
                    o.UseDestinationValue();
                });

            // The hierarchical element types and included/excluded objects map by matching names
            // only.
            CreateMap<HierarchicalItem, HierarchicalItemResponse>();
            CreateMap<HierarchicalSampleTemplate, HierarchicalSampleTemplateResponse>();
            CreateMap<HierarchicalSamplePoint, HierarchicalSamplePointResponse>();
            CreateMap<HierarchicalAlertAttachment, HierarchicalAlertAttachmentResponse>();
            CreateMap<HierarchicalAlertRecipient, HierarchicalAlertRecipientResponse>();
            CreateMap<IncludedObject, IncludedObjectResponse>();
            CreateMap<ExcludedObject, ExcludedObjectResponse>();
            // Folder requests carry their schedules in Items, which is mapped into the folder's
            // existing MonitoringSchedules collection. When those items are int/string pairs, the
            // map below turns each one into a folder item.
            CreateMap<FolderRequest, MonitoringScheduleFolder>()
                .ForMember(d => d.MonitoringSchedules, o =>
                {
                    o.MapFrom(s => s.Items);
                    o.UseDestinationValue();
                });
            // Key becomes Id and Value becomes Name, so (9, "East") gives Id 9 and Name "East".
            // IsInactive and IsInAHierarchy are ignored because a pair has nothing for them,
            // leaving them at their default or existing values.
            CreateMap<KeyValuePair<int, string>, MonitoringScheduleFolderItem>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.Key))
                .ForMember(d => d.Name, o => o.MapFrom(s => s.Value))
                .ForMember(d => d.IsInactive, o => o.Ignore())
                .ForMember(d => d.IsInAHierarchy, o => o.Ignore());
            // The request's frequency fields are cast to the domain enums. A C# enum cast doesn't
            // check the value, so a number with no named member is carried over as that raw number
            // rather than rejected.
            CreateMap<ParentSearchRequest, ParentSearch>()
                .ForMember(d => d.CustomFrequencyUnit, o => o.MapFrom(s => (BOL.Domain.Enums.MonitoringSchedules.FrequencyUnit)s.CustomFrequencyUnit))
                .ForMember(d => d.Frequency, o => o.MapFrom(s => (BOL.Domain.Enums.MonitoringSchedules.Frequency)s.Frequency));

            // Hierarchy items convert to responses by matching member names, with no overrides.
            CreateMap<MonitoringScheduleHierarchyItem, MonitoringScheduleHierarchyResponse>();
        }
    }
}
