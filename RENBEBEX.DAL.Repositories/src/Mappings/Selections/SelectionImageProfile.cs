/*
 * Registers an AutoMapper conversion from MapImageResult to the MapImage domain type, renaming
 * three source fields along the way.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Mapping;
using RENBEBEX.DAL.Results.Selections;

namespace RENBEBEX.DAL.Repositories.Mappings.Selections
{
    public class SelectionImageProfile : BaseAlriViobaseProfile
    {
        public SelectionImageProfile()
        {
            // PictureId, Width and Height come from differently named source members; any other
            // MapImage members are left to AutoMapper's name matching.
            CreateMap<MapImageResult, MapImage>()
                   .ForMember(d => d.PictureId, o => o.MapFrom(s => s.lPictureLayerID))
                   .ForMember(d => d.Width, o => o.MapFrom(s => s.dpWidth))
                   .ForMember(d => d.Height, o => o.MapFrom(s => s.dpHeight));
        }
    }
}
