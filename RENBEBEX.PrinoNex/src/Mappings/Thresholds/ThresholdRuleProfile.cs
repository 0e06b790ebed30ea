/*
 * Registers AutoMapper maps between threshold rule, table and action types and their request and
 * response models. Domain-to-response maps copy each id and filter collection into the collection
 * instance the destination already holds. They also gather the flat update date, user id and
 * username into one UpdateInfo object. The save-request map reuses destination collections the
 * same way and sets Status to Active on every mapped rule. It also leaves Order, the successor
 * rule id and the update audit fields untouched on the destination.
 */
using AutoMapper;

using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.BOL.Domain.Thresholds;

using RENBEBEX.PrinoNex.Models.Requests;
using RENBEBEX.PrinoNex.Models.Requests.Thresholds;

using RENBEBEX.PrinoNex.Models.Responses.Objects;
using RENBEBEX.PrinoNex.Models.Responses.Thresholds;

namespace RENBEBEX.PrinoNex.Mappings.Thresholds;
/// <summary>
/// AutoMapper profile whose maps take effect once the profile is added to a mapper configuration.
/// </summary>
public class ThresholdRuleProfile : Profile {
	/// <summary>
	/// All maps are declared here, so adding a mapped type means adding a CreateMap call in this
	/// constructor.
	/// </summary>
	public ThresholdRuleProfile() {
		// Domain -> Response
		CreateMap<ThresholdRuleListItem, ThresholdRuleListItemResponse>();
		// UseDestinationValue keeps the destination's existing collection objects and fills them
		// instead of assigning new ones.
		CreateMap<ThresholdRule, ThresholdRuleResponse>()
			.ForMember(d => d.VariableIds, o => { o.MapFrom(s => s.VariableIds); o.UseDestinationValue(); })
			.ForMember(d => d.DataSourceIds, o => { o.MapFrom(s => s.DataSourceIds); o.UseDestinationValue(); })
			.ForMember(d => d.SampleTypeIds, o => { o.MapFrom(s => s.SampleTypeIds); o.UseDestinationValue(); })
			.ForMember(d => d.DataQualifierIds, o => { o.MapFrom(s => s.DataQualifierIds); o.UseDestinationValue(); })
			.ForMember(d => d.FilterListItems, o => { o.MapFrom(s => s.FilterListItems); o.UseDestinationValue(); })
			.ForMember(d => d.FilterSamplePoints, o => { o.MapFrom(s => s.FilterSamplePoints); o.UseDestinationValue(); })
			.ForMember(d => d.ComparisonSamplePoints, o => { o.MapFrom(s => s.ComparisonSamplePoints); o.UseDestinationValue(); })
			.ForMember(d => d.SamplePointIds, o => { o.MapFrom(s => s.SamplePointIds); o.UseDestinationValue(); })
			.ForMember(d => d.UpdateInfo, o => o.MapFrom(s => new UpdateInformationResponse {
				Date = s.UpdateDate,
				UserId = s.UpdateUserId,
				UserName = s.UpdateUsername
			}));

		// Request -> Domain
		CreateMap<SaveThresholdRuleRequest, ThresholdRule>()
			.ForMember(d => d.VariableIds, o => { o.MapFrom(s => s.VariableIds); o.UseDestinationValue(); })
			.ForMember(d => d.DataSourceIds, o => { o.MapFrom(s => s.DataSourceIds); o.UseDestinationValue(); })
			.ForMember(d => d.SampleTypeIds, o => { o.MapFrom(s => s.SampleTypeIds); o.UseDestinationValue(); })
			.ForMember(d => d.DataQualifierIds, o => { o.MapFrom(s => s.DataQualifierIds); o.UseDestinationValue(); })
			.ForMember(d => d.FilterListItems, o => { o.MapFrom(s => s.FilterListItems); o.UseDestinationValue(); })
			.ForMember(d => d.FilterSamplePoints, o => { o.MapFrom(s => s.FilterSamplePoints); o.UseDestinationValue(); })
			.ForMember(d => d.ComparisonSamplePoints, o => { o.MapFrom(s => s.ComparisonSamplePoints); o.UseDestinationValue(); })
			.ForMember(d => d.SamplePointIds, o => { o.MapFrom(s => s.SamplePointIds); o.UseDestinationValue(); })
			.ForMember(d => d.Order, o => o.Ignore())
			.ForMember(d => d.Status, o => o.MapFrom(s => StatusState.Active))
			.ForMember(d => d.SuccessorThresholdRuleID, o => o.Ignore())
			.ForMember(d => d.UpdateDate, o => o.Ignore())
			.ForMember(d => d.UpdateUserId, o => o.Ignore())
			.ForMember(d => d.UpdateUsername, o => o.Ignore());

		//ThresholdTable
		CreateMap<ThresholdTable, ThresholdTableResponse>();
		// Table values are mapped separately so AutoMapper can use this map for each value nested
		// in a mapped table.
		CreateMap<ThresholdTableValue, ThresholdTableValueResponse>();
		// Every member is matched by name, with no overrides.
		CreateMap<SaveThresholdTableValueRequest, ThresholdTableValue>();

		//ThresholdAction
		CreateMap<ThresholdAction, ThresholdActionResponse>();
		// Each member of an action request is copied by matching name.
		CreateMap<ThresholdActionRequest, ThresholdAction>();
	}
}
