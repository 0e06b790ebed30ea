/*
 * Defines an AutoMapper map that turns each GetFavouritesForUserResult row into a Favourite,
 * renaming the two columns whose names differ from the domain properties.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Audits;
using RENBEBEX.BOL.Domain.Dashboards;
using RENBEBEX.BOL.Domain.Enums.Auditing;
using RENBEBEX.BOL.Domain.Enums.Dashboards;
using RENBEBEX.BOL.Domain.Documents;
using RENBEBEX.DAL.Gateway.Results.Objects;
using RENBEBEX.BOL.Domain.HelpLinks;
using RENBEBEX.DAL.Gateway.Results.Favourites;
using RENBEBEX.BOL.Domain.Favourites;

namespace RENBEBEX.DAL.Gateway.Repositories.Mappings.Favourites
{
    public class FavouriteProfile : BaseAlriViobaseProfile
    {
        public FavouriteProfile()
        {
            // Only Id and BackgroundColour are configured here; every other Favourite member is
            // left to AutoMapper's matching by name.
            CreateMap<GetFavouritesForUserResult, Favourite>()
                    .ForMember(d => d.Id, o => o.MapFrom(s => s.lUserHomepageFavouriteId))
                    .ForMember(d => d.BackgroundColour, o => o.MapFrom(s => s.sBackgroundColor));
        }
    }
}
