/*
 * Registers AutoMapper maps between monitoring-schedule domain objects and their request and
 * response models, all declared in one profile constructor. Folder and schedule maps feed the
 * responses. The request-to-schedule map rebuilds each selected id list as item objects and reads
 * two values that the caller must place in the mapping context's Items: "AllFolderName" and the
 * display orders under AppKeys.DisplayOrders. Many destination members are ignored, so they keep
 * their default values unless code outside these maps sets them. A small map turns a sample-type
 * id/count pair into an inherited item.
 */
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;
using RENBEBEX.BOL.Domain.MonitoringSchedules;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.PrinoNex.Constants;
using RENBEBEX.PrinoNex.Helpers;
using RENBEBEX.PrinoNex.Models.Requests.Folders;
using RENBEBEX.PrinoNex.Models.Requests.MonitoringSchedules;
using RENBEBEX.PrinoNex.Models.Responses.MonitoringSchedules;
using RENBEBEX.PrinoNex.Models.Responses.MonitoringSchedules.Compliances;
using RENBEBEX.PrinoNex.Models.Responses.Objects;

namespace RENBEBEX.PrinoNex.Mappings.MonitoringSchedules
{
	/// <summary>
	/// AutoMapper profile; its maps take effect once the profile is added to a mapper
	/// configuration.
	/// </summary>
	public class MonitoringScheduleProfile : Profile
	{
		/// <summary>
		/// Every map is registered here at construction time, so the profile has no state beyond
		/// its configured maps.
		/// </summary>
		public MonitoringScheduleProfile()
		{
			// A folder whose Id is 0 or negative takes its name from the context item
			// "AllFolderName" rather than its own Name, so any map call that can meet such a
			// folder must pass that item. For example, Id 0 gives the context value and Id 7 gives
			// s.Name. UpdateInformation is ignored and stays at its default.
			CreateMap<MonitoringScheduleFolder, MonitoringScheduleFolderResponse>()
				.ForMember(d => d.Name, o => o.MapFrom((s, d, member, context) => s.Id > 0 ? s.Name : context.Items["AllFolderName"]))
				.ForMember(d => d.MonitoringSchedules, o =>
				{
					// The schedules are mapped item by item with the schedule maps below.
					o.MapFrom(s => s.MonitoringSchedules);
					// UseDestinationValue makes AutoMapper fill the collection instance already
					// held by the destination instead of assigning a new one, so that instance
					// must exist (not null) before mapping.
					o.UseDestinationValue();
				})
				.ForMember(d => d.UpdateInformation, o => o.Ignore());

			// Order and Number are not filled by this map; they keep their default values unless
			// the caller sets them after mapping.
			CreateMap<MonitoringScheduleFolderItem, MonitoringScheduleFolderItemResponse>()
				.ForMember(d => d.Order, o => o.Ignore())
				.ForMember(d => d.Number, o => o.Ignore());
			
			// MemberList.Destination makes configuration validation require every response member
			// to be mapped or ignored. Each ignored member here (authorizations, tags, the
			// inherited lists, hierarchy and the rest) comes out at its default from this map, so
			// a new response property must be added to this list or given a mapping, or validation
			// fails.
			CreateMap<MonitoringSchedule, MonitoringScheduleResponse>(MemberList.Destination)
				.ForMember(d => d.UpdateInformation, o => o.Ignore())
				.ForMember(d => d.Authorizations, o => o.Ignore())
				.ForMember(d => d.Tags, o => o.Ignore())
				.ForMember(d => d.SendDocuments, o => o.Ignore())
				.ForMember(d => d.RenamePattern, o => o.Ignore())
				.ForMember(d => d.Attachments, o => o.Ignore())
				.ForMember(d => d.Recipients, o => o.Ignore())
				.ForMember(d => d.SampleTypes, o => o.Ignore())
				.ForMember(d => d.SamplePoints, o => o.Ignore())
				.ForMember(d => d.SampleTemplates, o => o.Ignore())
				.ForMember(d => d.ExcludedObjects, o => o.Ignore())
				.ForMember(d => d.IncludedObjects, o => o.Ignore())
				.ForMember(d => d.InheritedAttachments, o => o.Ignore())
				.ForMember(d => d.InheritedRecipients, o => o.Ignore())
				.ForMember(d => d.InheritedExcludedObjects, o => o.Ignore())
				.ForMember(d => d.InheritedIncludedObjects, o => o.Ignore())
				.ForMember(d => d.InheritedTags, o => o.Ignore())
				.ForMember(d => d.InheritedSampleDocuments, o => o.Ignore())
				.ForMember(d => d.InheritedRenamePatterns, o => o.Ignore())
				.ForMember(d => d.InheritedSampleTemplates, o => o.Ignore())
				.ForMember(d => d.InheritedSamplePoints, o => o.Ignore())
				.ForMember(d => d.InheritedSampleTypes, o => o.Ignore())
				.ForMember(d => d.Hierarchy, o => o.Ignore());

			// MemberList.Source makes validation check the source members instead. The Own,
			// Applicable, Inherited, Children, Siblings and folder members of the response are all
			// left unset by this map.
			CreateMap<HierarchicalMonitoringSchedule, HierarchicalMonitoringScheduleResponse>(MemberList.Source)
				.ForMember(d => d.Folder, o => { o.Ignore(); })
				.ForMember(d => d.IncomprehensibleFolder, o => { o.Ignore(); })
				.ForMember(d => d.OwnSendDocuments, o => { o.Ignore(); })
				.ForMember(d => d.OwnAttachments, o => { o.Ignore(); })
				.ForMember(d => d.OwnRecipients, o => { o.Ignore(); })
				.ForMember(d => d.OwnSampleTypes, o => { o.Ignore(); })
				.ForMember(d => d.OwnSamplePoints, o => { o.Ignore(); })
				.ForMember(d => d.OwnSampleTemplates, o => { o.Ignore(); })
				.ForMember(d => d.OwnExcludedObjects, o => { o.Ignore(); })
				.ForMember(d => d.OwnIncludedObjects, o => { o.Ignore(); })
				.ForMember(d => d.ApplicableAttachments, o => { o.Ignore(); })
				.ForMember(d => d.ApplicableRecipients, o => { o.Ignore(); })
				.ForMember(d => d.ApplicableExcludedObjects, o => { o.Ignore(); })
				.ForMember(d => d.ApplicableIncludedObjects, o => { o.Ignore(); })
				.ForMember(d => d.ApplicableTags, o => { o.Ignore(); })
				.ForMember(d => d.ApplicableSampleDocuments, o => { o.Ignore(); })
				.ForMember(d => d.ApplicableRenamePatterns, o => { o.Ignore(); })
				.ForMember(d => d.ApplicableSampleTemplates, o => { o.Ignore(); })
				.ForMember(d => d.ApplicableSamplePoints, o => { o.Ignore(); })
				.ForMember(d => d.ApplicableSampleTypes, o => { o.Ignore(); })
				.ForMember(d => d.InheritedSampleDocuments, o => { o.Ignore(); })
				.ForMember(d => d.InheritedRenamePatterns, o => { o.Ignore(); })
				.ForMember(d => d.InheritedTags, o => { o.Ignore(); })
				.ForMember(d => d.InheritedSampleTemplates, o => { o.Ignore(); })
				.ForMember(d => d.InheritedSamplePoints, o => { o.Ignore(); })
				.ForMember(d => d.InheritedSampleTypes, o => { o.Ignore(); })
				.ForMember(d => d.InheritedAttachments, o => { o.Ignore(); })
				.ForMember(d => d.InheritedRecipients, o => { o.Ignore(); })
				.ForMember(d => d.InheritedExcludedObjects, o => { o.Ignore(); })
				.ForMember(d => d.InheritedIncludedObjects, o => { o.Ignore(); })
				.ForMember(d => d.Children, o => { o.Ignore(); })
				.ForMember(d => d.Siblings, o => { o.Ignore(); });

			CreateMap<MonitoringScheduleRequest, MonitoringSchedule>()
				.ForMember(d => d.Id, o => o.MapFrom(s => s.Id == 0 ? (int?)null : s.Id))
				.ForMember(d => d.VersionId, o => o.Ignore())
				.ForMember(d => d.Type, o => o.Ignore())
				.ForMember(d => d.Level, o => o.Ignore())
				.ForMember(d => d.ParentId, o => o.Ignore())
				.ForMember(d => d.Parent, o => o.Ignore())
				.ForMember(d => d.Children, o => o.Ignore())
				.ForMember(d => d.Siblings, o => o.Ignore())
				.ForMember(d => d.IncomprehensibleParent, o => o.Ignore())
				.ForMember(d => d.IncomprehensibleChildren, o => o.Ignore())
				.ForMember(d => d.IncomprehensibleSiblings, o => o.Ignore())
				.ForMember(d => d.Order, o => o.Ignore())
				.ForMember(d => d.InternalId, o => o.Ignore())
				.ForMember(d => d.Attachments, o => o.MapFrom((s, d, m, context) => s.AttachmentIds.Select(itemId => new AttachmentInheritedItem { ItemId = itemId, Inherited = false, DisplayOrder = ((Dictionary<string, IEnumerable<DisplayOrder>>)context.Items[AppKeys.DisplayOrders]).ContainsKey(TextHelper.ConvertType<AttachmentItemType>().ToString())
					? ((Dictionary<string, IEnumerable<DisplayOrder>>)context.Items[AppKeys.DisplayOrders])[TextHelper.ConvertType<AttachmentItemType>().ToString()].First(d => d.ItemId == itemId).Order
					: 0})))
				.ForMember(d => d.Recipients, o => o.MapFrom((s, d, m, context) => s.RecipientIds.Select(itemId => new RecipientInheritedItem { ItemId = itemId, Inherited = false, DisplayOrder = ((Dictionary<string, IEnumerable<DisplayOrder>>)context.Items[AppKeys.DisplayOrders]).ContainsKey(TextHelper.ConvertType<RecipientItemType>().ToString())
					? ((Dictionary<string, IEnumerable<DisplayOrder>>)context.Items[AppKeys.DisplayOrders])[TextHelper.ConvertType<RecipientItemType>().ToString()].First(d => d.ItemId == itemId).Order
					: 0})))
				.ForMember(d => d.ExcludedAdvisoryBoards, o => o.Ignore())
				.ForMember(d => d.ExcludedComplianceYears, o => o.Ignore())
				.ForMember(d => d.ExcludedAdvisoryBoardAreas, o => o.Ignore())
				.ForMember(d => d.ExcludedFacilities, o => o.Ignore())
				.ForMember(d => d.ExcludedMethodSuites, o => o.Ignore())
				.ForMember(d => d.ExcludedMethods, o => o.Ignore())
				.ForMember(d => d.IncludedAdvisoryBoardAreas, o => o.MapFrom((s, d, m, context) => s.SelectedIncludedCompliances != null && s.SelectedIncludedCompliances.Contains(CompliancesObjectTypes.BSG) && s.IncludedAdvisoryBoardAreasIds != null && s.IncludedAdvisoryBoardAreasIds.Contains(0) ? new[] { new IncludedObject { Item_Id = 0, Inherited = false, AdvisoryBoardId = (int)CompliancesObjectTypes.BSG} } : s.IncludedAdvisoryBoardAreasIds != null && s.IncludedAdvisoryBoardAreasIds.Any(m => m > 0) ? s.IncludedAdvisoryBoardAreasIds.Select(itemId => new IncludedObject { Item_Id = itemId, Inherited = false, AdvisoryBoardId = (int)CompliancesObjectTypes.BSG}) : null))
				.ForMember(d => d.IncludedComplianceYears, o => o.MapFrom((s, d, m, context) => s.SelectedIncludedCompliances != null && s.SelectedIncludedCompliances.Contains(CompliancesObjectTypes.MRR) && s.IncludedComplianceYearsIds != null && s.IncludedComplianceYearsIds.Contains(0) ? new[] { new IncludedObject { Item_Id = 0, Inherited = false, AdvisoryBoardId = (int)CompliancesObjectTypes.MRR } } : s.IncludedComplianceYearsIds != null && s.IncludedComplianceYearsIds.Any(m => m > 0) ? s.IncludedComplianceYearsIds.Select(itemId => new IncludedObject { Item_Id = itemId, Inherited = false, AdvisoryBoardId = (int)CompliancesObjectTypes.MRR }) : null))
				.ForMember(d => d.IncludedAdvisoryBoards, o => o.MapFrom((s, d, m, context) =>
				s.SelectedIncludedCompliances != null && s.SelectedIncludedCompliances.Contains(CompliancesObjectTypes.BSG) && s.SelectedIncludedCompliances.Contains(CompliancesObjectTypes.MRR) && s.IncludedAdvisoryBoardsIds != null && s.IncludedAdvisoryBoardsIds.Contains(0) ? s.IncludedAdvisoryBoardsIds.Select(itemId => new IncludedObject { Item_Id = itemId, Inherited = false, AdvisoryBoardId = itemId }) :
				s.SelectedIncludedCompliances != null && s.SelectedIncludedCompliances.Contains(CompliancesObjectTypes.BSG) && s.IncludedAdvisoryBoardsIds != null && s.IncludedAdvisoryBoardsIds.Contains(0) ? new[] { new IncludedObject { Item_Id = 0, Inherited = false, AdvisoryBoardId = (int)CompliancesObjectTypes.BSG } } :
				s.SelectedIncludedCompliances != null && s.SelectedIncludedCompliances.Contains(CompliancesObjectTypes.MRR) && s.IncludedAdvisoryBoardsIds != null && s.IncludedAdvisoryBoardsIds.Contains(0) ? new[] { new IncludedObject { Item_Id = 0, Inherited = false, AdvisoryBoardId = (int)CompliancesObjectTypes.MRR } } : null))
				.ForMember(d => d.IncludedFacilities, o => o.MapFrom((s, d, m, context) => s.SelectedIncludedCompliances != null && s.SelectedIncludedCompliances.Contains(CompliancesObjectTypes.Facility) && s.IncludedFacilitiesIds != null && s.IncludedFacilitiesIds.Contains(0) ? new[] { new IncludedObject { Item_Id = 0, Inherited = false, AdvisoryBoardId = (int)CompliancesObjectTypes.Facility } } : s.IncludedFacilitiesIds != null && s.IncludedFacilitiesIds.Any(m => m > 0) ? s.IncludedFacilitiesIds.Select(itemId => new IncludedObject { Item_Id = itemId, Inherited = false, AdvisoryBoardId = (int)CompliancesObjectTypes.Facility}) : null))
				.ForMember(d => d.IncludedMethodSuites, o => o.MapFrom((s, d, m, context) => s.SelectedIncludedCompliances != null && s.SelectedIncludedCompliances.Contains(CompliancesObjectTypes.MethodSuite) && s.IncludedMethodSuitesIds != null && s.IncludedMethodSuitesIds.Contains(0) ? new[] { new IncludedObject { Item_Id = 0, Inherited = false, AdvisoryBoardId = (int)CompliancesObjectTypes.MethodSuite } } : s.IncludedMethodSuitesIds != null && s.IncludedMethodSuitesIds.Any(m => m > 0) ? s.IncludedMethodSuitesIds.Select(itemId => new IncludedObject { Item_Id = itemId, Inherited = false, AdvisoryBoardId = (int)CompliancesObjectTypes.MethodSuite}) : null))
				.ForMember(d => d.IncludedMethods, o => o.MapFrom((s, d, m, context) => s.SelectedIncludedCompliances != null && s.SelectedIncludedCompliances.Contains(CompliancesObjectTypes.Method) && s.IncludedMethodsIds != null && s.IncludedMethodsIds.Contains(0) ? new[] { new IncludedObject { Item_Id = 0, Inherited = false, AdvisoryBoardId = (int)CompliancesObjectTypes.Method } } : s.IncludedMethodsIds != null && s.IncludedMethodsIds.Any(m => m > 0) ? s.IncludedMethodsIds.Select(itemId => new IncludedObject { Item_Id = itemId, Inherited = false, AdvisoryBoardId = (int)CompliancesObjectTypes.Method}) : null))
				.ForMember(d => d.SampleTypes, o => o.MapFrom((s, d, m, context) => s.SampleTypeIds.Select(itemId => new SampleTypeInheritedItem() { ItemId = itemId, Inherited = false, DisplayOrder = ((Dictionary<string, IEnumerable<DisplayOrder>>)context.Items[AppKeys.DisplayOrders]).ContainsKey(TextHelper.ConvertType<SampleTypeItemType>().ToString())
					? ((Dictionary<string, IEnumerable<DisplayOrder>>)context.Items[AppKeys.DisplayOrders])[TextHelper.ConvertType<SampleTypeItemType>().ToString()].First(d => d.ItemId == itemId).Order
					: 0})))
				.ForMember(d => d.SamplePoints, o => o.MapFrom((s, d, m, context) => s.SamplePointIds.Select(itemId => new SamplePointInheritedItem { ItemId = itemId, Inherited = false, DisplayOrder = ((Dictionary<string, IEnumerable<DisplayOrder>>)context.Items[AppKeys.DisplayOrders]).ContainsKey(TextHelper.ConvertType<SamplePointItemType>().ToString())
					? ((Dictionary<string, IEnumerable<DisplayOrder>>)context.Items[AppKeys.DisplayOrders])[TextHelper.ConvertType<SamplePointItemType>().ToString()].First(d => d.ItemId == itemId).Order
					: 0})))
				.ForMember(d => d.SamplingMethods, o => o.MapFrom((s, d, m, context) => s.MethodIds != null ? s.MethodIds.Select(itemId => new OrderedInheritedItem { ItemId = itemId, Inherited = false, DisplayOrder = ((Dictionary<string, IEnumerable<DisplayOrder>>)context.Items[AppKeys.DisplayOrders]).ContainsKey(TextHelper.ConvertType<SamplingMethodItemType>().ToString())
					? ((Dictionary<string, IEnumerable<DisplayOrder>>)context.Items[AppKeys.DisplayOrders])[TextHelper.ConvertType<SamplingMethodItemType>().ToString()].First(d => d.ItemId == itemId).Order
					: 0}) : null))
				.ForMember(d => d.AnalyticalMethods, o => o.MapFrom((s, d, m, context) => s.AnalyticalMethodIds != null ? s.AnalyticalMethodIds.Select(itemId => new InheritedItem { ItemId = itemId, Inherited = false, DisplayOrder = ((Dictionary<string, IEnumerable<DisplayOrder>>)context.Items[AppKeys.DisplayOrders]).ContainsKey(TextHelper.ConvertType<AnalyticalMethodItemType>().ToString())
					? ((Dictionary<string, IEnumerable<DisplayOrder>>)context.Items[AppKeys.DisplayOrders])[TextHelper.ConvertType<AnalyticalMethodItemType>().ToString()].First(d => d.ItemId == itemId).Order
					: 0}) : null))
				.ForMember(d => d.MethodSuites, o => o.MapFrom((s, d, m, context) => s.MethodSuiteIds != null ? s.MethodSuiteIds.Select(itemId => new InheritedItem { ItemId = itemId, Inherited = false, DisplayOrder = ((Dictionary<string, IEnumerable<DisplayOrder>>)context.Items[AppKeys.DisplayOrders]).ContainsKey(TextHelper.ConvertType<MethodSuiteItemType>().ToString())
					? ((Dictionary<string, IEnumerable<DisplayOrder>>)context.Items[AppKeys.DisplayOrders])[TextHelper.ConvertType<MethodSuiteItemType>().ToString()].First(d => d.ItemId == itemId).Order
					: 0}) : null))
				.ForMember(d => d.Methods, o => o.MapFrom((s, d, m, context) => s.MethodIds != null ? s.MethodIds.Select(itemId => new InheritedItem { ItemId = itemId, Inherited = false, DisplayOrder = ((Dictionary<string, IEnumerable<DisplayOrder>>)context.Items[AppKeys.DisplayOrders]).ContainsKey(TextHelper.ConvertType<MethodItemType>().ToString())
					? ((Dictionary<string, IEnumerable<DisplayOrder>>)context.Items[AppKeys.DisplayOrders])[TextHelper.ConvertType<MethodItemType>().ToString()].First(d => d.ItemId == itemId).Order
					: 0}) : null))
				.ForMember(d => d.LimitSuites, o => o.MapFrom((s, d, m, context) => s.LimitSuiteIds != null ? s.LimitSuiteIds.Select(itemId => new InheritedItem { ItemId = itemId, Inherited = false, DisplayOrder = ((Dictionary<string, IEnumerable<DisplayOrder>>)context.Items[AppKeys.DisplayOrders]).ContainsKey(TextHelper.ConvertType<MonitoringScheduleItemType>().ToString())
					? ((Dictionary<string, IEnumerable<DisplayOrder>>)context.Items[AppKeys.DisplayOrders])[TextHelper.ConvertType<MonitoringScheduleItemType>().ToString()].First(d => d.ItemId == itemId).Order
					: 0}) : null))
				.ForMember(d => d.Facilities, o => o.Ignore());

			// An enum value whose number is 0 becomes null, so 0 acts as "no filter". For example,
			// FrequencyUnit 0 gives null, while any other value is copied unchanged; Frequency is
			// treated the same way.
			CreateMap<ParentSearchRequest, ParentSearch>()
				.ForMember(d => d.FrequencyUnit, o => o.MapFrom(s => (int?)s.FrequencyUnit == 0 ? (FrequencyUnit?)null : s.FrequencyUnit))
				.ForMember(d => d.Frequency, o => o.MapFrom(s => (int?)s.Frequency == 0 ? (Frequency?)null : s.Frequency));

			// The pair's Key becomes ItemId and its Value becomes Count. Id and DisplayOrder are
			// left at their defaults, so an order has to be set after mapping if one is needed.
			CreateMap<KeyValuePair<int, double>, SampleTypeInheritedItem>()
				.ForMember(d => d.Id, o => o.Ignore())
				.ForMember(d => d.ItemId, o => o.MapFrom(s => s.Key))
				.ForMember(d => d.Count, o => o.MapFrom(s => s.Value))
				.ForMember(d => d.DisplayOrder, o => o.Ignore());
		}
	}
}
