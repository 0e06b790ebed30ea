/*
 * AutoMapper profile that turns site-group result rows and entity rows into the domain SiteGroup,
 * and turns result rows into id/name pairs.
 */
using System.Collections.Generic;
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.BOL.Domain.Sites;

namespace RENBEBEX.DAL.Repositories.Mappings.Sites {
    public class SiteGroupProfile : BaseAlriViobaseProfile {
        public SiteGroupProfile() {
            // The result's prefixed columns are mapped by hand; UpdateUsername and SiteIds are
            // left unset by this mapping.
            CreateMap<RENBEBEX.DAL.Results.Sites.GetSiteGroupResult, SiteGroup>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lSiteGroupId))
                .ForMember(d => d.Name, o => o.MapFrom(s => s.sSiteGroup))
                .ForMember(d => d.Status, o => o.MapFrom(s => (StatusState)s.lStatusId))
                .ForMember(d => d.UpdateDate, o => o.MapFrom(s => s.dtUpdate))
                .ForMember(d => d.UpdateUsername, o => o.Ignore())
                .ForMember(d => d.SiteIds, o => o.Ignore())
                .ForMember(d => d.UserDefinedValues, o => {
                    // AutoMapper fills the destination's existing list instead of assigning a new
                    // one.
                    o.UseDestinationValue();
                    // Each of the five columns becomes one entry keyed 1 to 5, so a null column
                    // still yields its entry.
                    o.MapFrom((s, _) => new List<KeyValuePair<int, string>> {
                        new KeyValuePair<int, string>(1, s.sUDF1),
                        new KeyValuePair<int, string>(2, s.sUDF2),
                        new KeyValuePair<int, string>(3, s.sUDF3),
                        new KeyValuePair<int, string>(4, s.sUDF4),
                        new KeyValuePair<int, string>(5, s.sUDF5),
                    });
                });

            // Only Status needs an explicit cast; other members match by name.
            CreateMap<RENBEBEX.DAL.Entities.Sites.SiteGroup, SiteGroup>()
                .ForMember(d => d.Status, o => o.MapFrom(s => (StatusState)s.StatusId))
                .ForMember(d => d.UpdateUsername, o => o.Ignore())
                .ForMember(d => d.SiteIds, o => o.Ignore());

            // A row with id 7 and name "North" becomes the pair (7, "North").
            CreateMap<RENBEBEX.DAL.Results.Sites.GetSiteGroupResult, KeyValuePair<int, string>>()
                .ConstructUsing(s => new KeyValuePair<int, string>(s.lSiteGroupId, s.sSiteGroup));

            // Deleted-group rows take the name from Name rather than sSiteGroup.
            CreateMap<RENBEBEX.DAL.Results.Sites.DeletedSiteGroupResult, KeyValuePair<int, string>>()
                .ConstructUsing(s => new KeyValuePair<int, string>(s.lSiteGroupId, s.Name));
        }
    }
}
