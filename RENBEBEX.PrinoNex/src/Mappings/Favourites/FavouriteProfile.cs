/*
 * Maps favourites in both directions, domain to response and request to domain, matching
 * properties by name.
 */
using AutoMapper;
using RENBEBEX.PrinoNex.Models.Requests.Favourites;
using RENBEBEX.PrinoNex.Models.Responses.Favourites;

namespace RENBEBEX.PrinoNex.Mappings.Favourites {
    public class FavouriteProfile : Profile {
        public FavouriteProfile() {
            this.CreateMap<BOL.Domain.Favourites.Favourite, FavouriteResponse>();
            CreateMap<FavouriteRequest, BOL.Domain.Favourites.Favourite>();
        }
    }
}
