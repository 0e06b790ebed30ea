/*
 * AutoMapper conversions between the threshold domain types and their request and response models,
 * all registered in the profile's constructor. The API-to-domain maps copy incoming ids and lists
 * onto domain objects, and the domain-to-API maps shape responses. Collection members use
 * UseDestinationValue, so AutoMapper fills the collection already on the destination instead of
 * assigning a new one. The folder map reads "AllFolderName" from the mapping context items, so
 * callers mapping folders must supply it.
 */
using System.Collections.Generic;
using AutoMapper;
using RENBEBEX.BOL.Domain.Data;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.BOL.Domain.Thresholds;
using RENBEBEX.PrinoNex.Models.Requests.Folders;
using RENBEBEX.PrinoNex.Models.Requests.Thresholds;
using RENBEBEX.PrinoNex.Models.Responses.Datum;
using RENBEBEX.PrinoNex.Models.Responses.Documents;
using RENBEBEX.PrinoNex.Models.Responses.Objects;
using RENBEBEX.PrinoNex.Models.Responses.Thresholds;
using RENBEBEX.BOL.Services.Calendars;

namespace RENBEBEX.PrinoNex.Mappings.Thresholds;

public class ThresholdProfile : Profile
{
    public ThresholdProfile()
    {
        // Status is not copied from a property: it is computed by a static call that receives the
        // whole breach source object.
        CreateMap<BreachDetails, BreachDetailsResponse>()
			.ForMember(d => d.BreachLevel, o => o.MapFrom(s => s.LevelType))
			.ForMember(d => d.DataPointId, o => o.MapFrom(s => s.Id))
			.ForMember(d => d.DataValue, o => o.MapFrom(s => s.Text))
			.ForMember(d => d.Status, o => o.MapFrom(s => CalendarEventStatusService.GetStatusCode(s)))
			.ForMember(d => d.ThresholdRuleName, o => o.MapFrom(s => s.ThresholdLevelName));

		// ViewLink is ignored here, so it stays at its default after mapping unless the caller
		// sets it afterwards.
		CreateMap<ThresholdLimit, ThresholdLimitResponse>()
			.ForMember(d => d.BreachLimit, o => o.MapFrom(s => s.BreachImportance))
			.ForMember(d => d.ViewLink, o => o.Ignore());

		// Builds the pair from the id, cast to long, and the name; a threshold with Id 7 and Name
		// "Lead" becomes (7, "Lead").
		CreateMap<Threshold, KeyValuePair<long, string>>()
			.ConstructUsing(x => new KeyValuePair<long, string>((long)x.Id, x.Name));

		// A folder with Id 0 or below takes its name from the caller's "AllFolderName" item, while
		// Id 5 keeps its own Name; mapping such a folder without that item in the options fails.
		CreateMap<ThresholdFolder, ThresholdFolderResponse>()
			.ForMember(d => d.Name, o => o.MapFrom((s, d, member, context) => s.Id <= 0 ? context.Items["AllFolderName"] : s.Name))
			.ForMember(d => d.Thresholds, o => {
				o.MapFrom(s => s.Thresholds);
				// Adds the mapped thresholds into the response's existing list; this matters when
				// that list is pre-initialised or cannot be assigned.
				o.UseDestinationValue();
			});

		// The request's Items become the folder's Thresholds and are merged into the folder's
		// existing collection.
		CreateMap<FolderRequest, ThresholdFolder>()
			.ForMember(d => d.Thresholds, o => {
				o.MapFrom(s => s.Items);
				o.UseDestinationValue();
			});

		// Folders is left unmapped, and UpdateInfo gathers the three flat update fields into one
		// nested object.
		CreateMap<Threshold, ThresholdResponse>()
			.ForMember(d => d.SamplePointIds, o => {
				o.MapFrom(s => s.SamplePointIds);
				o.UseDestinationValue();
			})
			.ForMember(d => d.SamplePointGroupIds, o => {
				o.MapFrom(s => s.SamplePointGroupIds);
				o.UseDestinationValue();
			})
			.ForMember(d => d.SampleTypeIds, o => {
				o.MapFrom(s => s.SampleTypeIds);
				o.UseDestinationValue();
			})
			.ForMember(d => d.VariableIds, o => {
				o.MapFrom(s => s.VariableIds);
				o.UseDestinationValue();
			})
			.ForMember(d => d.VariableSuiteIds, o => {
				o.MapFrom(s => s.VariableSuiteIds);
				o.UseDestinationValue();
			})
			.ForMember(d => d.DataQualifierIds, o => {
				o.MapFrom(s => s.DataQualifierIds);
				o.UseDestinationValue();
			})
			.ForMember(d => d.DataSourceIds, o => {
				o.MapFrom(s => s.DataSourceIds);
				o.UseDestinationValue();
			})
			.ForMember(d => d.DataSourceFamilyIds, o => {
				o.MapFrom(s => s.DataSourceFamilyIds);
				o.UseDestinationValue();
			})
			.ForMember(d => d.Documents, o => {
				o.MapFrom(s => s.Documents);
				o.UseDestinationValue();
			})
			.ForMember(d => d.Folders, o => o.Ignore())
			.ForMember(d => d.UpdateInfo, o => o.MapFrom(s => new UpdateInformationResponse
			{
				Date = s.UpdateDate,
				UserId = s.UpdateUserId,
				UserName = s.UpdateUsername
			}));

		// ComplianceGrid is always set to true and Preset to false whatever the request holds;
		// Status and the update fields are ignored, so mapping onto an existing threshold keeps
		// their current values.
		CreateMap<SaveThresholdRequest, Threshold>()
			.ForMember(d => d.SamplePointIds, o => {
				o.MapFrom(s => s.SamplePointIds);
				o.UseDestinationValue();
			})
			.ForMember(d => d.SamplePointGroupIds, o => {
				o.MapFrom(s => s.SamplePointGroupIds);
				o.UseDestinationValue();
			})
			.ForMember(d => d.SampleTypeIds, o => {
				o.MapFrom(s => s.SampleTypeIds);
				o.UseDestinationValue();
			})
			.ForMember(d => d.VariableIds, o => {
				o.MapFrom(s => s.VariableIds);
				o.UseDestinationValue();
			})
			.ForMember(d => d.VariableSuiteIds, o => {
				o.MapFrom(s => s.VariableSuiteIds);
				o.UseDestinationValue();
			})
			.ForMember(d => d.DataQualifierIds, o => {
				o.MapFrom(s => s.DataQualifierIds);
				o.UseDestinationValue();
			})
			.ForMember(d => d.DataSourceIds, o => {
				o.MapFrom(s => s.DataSourceIds);
				o.UseDestinationValue();
			})
			.ForMember(d => d.DataSourceFamilyIds, o => {
				o.MapFrom(s => s.DataSourceFamilyIds);
				o.UseDestinationValue();
			})
			.ForMember(d => d.Documents, o => {
				// Documents is filled from the request's DocumentIds rather than from a Documents
				// member.
				o.MapFrom(s => s.DocumentIds);
				o.UseDestinationValue();
			})
			.ForMember(d => d.ComplianceGrid, o => o.MapFrom((_,_) => true))
			.ForMember(d => d.Preset, o => o.MapFrom((_,_) => false))
			.ForMember(d => d.Status, o => o.Ignore())
			.ForMember(d => d.UpdateDate, o => o.Ignore())
			.ForMember(d => d.UpdateUserId, o => o.Ignore())
			.ForMember(d => d.UpdateUsername, o => o.Ignore());
    }
}
