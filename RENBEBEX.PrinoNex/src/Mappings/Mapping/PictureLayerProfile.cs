/*
 * AutoMapper maps for picture layers and map images: two request types become a PictureLayer, a
 * MapImage becomes a response, and a save request fills a MapImage without touching its file data.
 */
using AutoMapper;
using RENBEBEX.PrinoNex.Models.Requests.Mapping;
using RENBEBEX.PrinoNex.Models.Responses.Mapping;
using RENBEBEX.PrinoNex.Models.Requests.Selections;
using RENBEBEX.PrinoNex.Models.Responses.Selections;
using RENBEBEX.BOL.Domain.Mapping;

namespace RENBEBEX.PrinoNex.Mappings.Mapping
{
    public class PictureLayerProfile : BaseDatabaseProfile
    {
        public PictureLayerProfile()
        {
            CreateMap<PictureLayerRequest, PictureLayer>().
                ForMember(d => d.Description, o => o.Ignore());

            // An added image always yields a fully opaque (Opacity 1) and visible layer, whatever
            // the request holds.
            CreateMap<AddMapImageRequest, PictureLayer>()
                .ForMember(d => d.Description, o => o.Ignore())
                .ForMember(d => d.Opacity, o => o.MapFrom(s => 1))
                .ForMember(d => d.Visible, o => o.MapFrom(s => true));

            CreateMap<MapImage, MapImageResponse>();

            #region Images

            // File, name, display and size members are ignored, so mapping onto an existing
            // MapImage keeps its file and dimensions.
            CreateMap<MapImageSaveRequest, MapImage>()
                .ForMember(d => d.File, o => o.Ignore())
                .ForMember(d => d.FileName, o => o.Ignore())
                .ForMember(d => d.FileDisplay, o => o.Ignore())
                .ForMember(d => d.Height, o => o.Ignore())
                .ForMember(d => d.Width, o => o.Ignore());

            #endregion
        }
    }
}
