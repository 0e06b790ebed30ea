/*
 * Builds AutoMapper mappings between the site group domain object and its API request and response
 * shapes. The response mapping folds the three update fields into one nested object, while the
 * request mapping skips audit fields and status. Collection members use the destination value, so
 * items are mapped into the existing collection rather than a replacement.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Sites;
using RENBEBEX.PrinoNex.Models.Requests.Sites;
using RENBEBEX.PrinoNex.Models.Responses.Objects;
using RENBEBEX.PrinoNex.Models.Responses.Sites;

namespace RENBEBEX.PrinoNex.Mappings.Sites;

public class SiteGroupProfile : Profile
{
	public SiteGroupProfile()
	{
		CreateMap<SiteGroup, SiteGroupResponse>()
			.ForMember(d => d.UpdateInfo,
				o => o.MapFrom(s => new UpdateInformationResponse
				{
					Date = s.UpdateDate,
					UserId = s.UpdateUserId,
					UserName = s.UpdateUsername
				}))
			.ForMember(d => d.Documents,
				o =>
				{
					o.MapFrom(s => s.Documents);
					o.UseDestinationValue();
				})
			.ForMember(d => d.SiteIds,
				o =>
				{
					o.MapFrom(s => s.SiteIds);
					o.UseDestinationValue();
				})
			.ForMember(d => d.UserDefinedValues,
				o =>
				{
					o.MapFrom(s => s.UserDefinedValues);
					o.UseDestinationValue();
				});

		// Ignored members are not written, so the caller must set the update fields and status on
		// the domain object.
		CreateMap<SiteGroupRequest, SiteGroup>()
			.ForMember(d => d.UpdateUserId, o => o.Ignore())
			.ForMember(d => d.UpdateDate, o => o.Ignore())
			.ForMember(d => d.Status, o => o.Ignore())
			.ForMember(d => d.UpdateUsername, o => o.Ignore())
			.ForMember(d => d.SiteIds,
				o =>
				{
					o.MapFrom(s => s.SiteIds);
					o.UseDestinationValue();
				})
			.ForMember(d => d.Documents,
				o =>
				{
					// Request document ids fill the domain Documents collection, so each id goes
					// through AutoMapper's element mapping for those types.
					o.MapFrom(s => s.DocumentIds);
					o.UseDestinationValue();
				})
			.ForMember(d => d.UserDefinedValues,
				o =>
				{
					o.MapFrom(s => s.UserDefinedValues);
					o.UseDestinationValue();
				});
	}
}
