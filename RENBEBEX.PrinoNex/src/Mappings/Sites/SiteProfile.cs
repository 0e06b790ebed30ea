/*
 * Configures AutoMapper conversions between the Site domain entity and the API models: a Site
 * becomes a SiteResponse, and a SiteRequest fills a Site.
 */
using RENBEBEX.BOL.Domain.Sites;
using RENBEBEX.PrinoNex.Models.Requests.Sites;
using RENBEBEX.PrinoNex.Models.Responses.Objects;
using RENBEBEX.PrinoNex.Models.Responses.Sites;
using SiteRequest = RENBEBEX.PrinoNex.Models.Api.Request.Site.SiteRequest;

namespace RENBEBEX.PrinoNex.Mappings.Sites;

public class SiteProfile : BaseDatabaseProfile
{
    public SiteProfile()
    {
        // The three flat update fields are gathered into one nested UpdateInfo object, and each
        // collection is mapped into the destination's existing collection instance instead of
        // being replaced.
        CreateMap<Site, SiteResponse>()
             .ForMember(d => d.UpdateInfo, o => o.MapFrom(s =>
                new UpdateInformationResponse
                {
                    Date = s.UpdateDate,
                    UserId = s.UpdateUserId,
                    UserName = s.UpdateUsername,
                }))
            .ForMember(d => d.Aliases, o => { o.MapFrom(s => s.Aliases); o.UseDestinationValue(); })
            .ForMember(d => d.Documents, o => { o.MapFrom(s => s.Documents); o.UseDestinationValue(); })
            .ForMember(d => d.UserDefinedValues, o => { o.MapFrom(s => s.UserDefinedValues); o.UseDestinationValue(); });

        // Update audit fields and Status are ignored, so mapping a request onto an existing Site
        // keeps their current values; Documents is filled from the request's DocumentIds.
        CreateMap<SiteRequest, Site>()
            .ForMember(d => d.UpdateUserId, o => o.Ignore())
            .ForMember(d => d.UpdateDate, o => o.Ignore())
            .ForMember(d => d.Status, o => o.Ignore())
            .ForMember(d => d.UpdateUsername, o => o.Ignore())
            .ForMember(d => d.Aliases, o => { o.MapFrom(s => s.Aliases); o.UseDestinationValue(); })
            .ForMember(d => d.Documents, o => { o.MapFrom(s => s.DocumentIds); o.UseDestinationValue(); })
            .ForMember(d => d.UserDefinedValues, o => { o.MapFrom(s => s.UserDefinedValues); o.UseDestinationValue(); });
    }
}
