/*
 * AutoMapper configuration that copies a MapAreaSelection into a MapAreaItemResponse by matching
 * member names.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Mapping;
using RENBEBEX.PrinoNex.Models.Responses.Mapping;

namespace RENBEBEX.PrinoNex.Mappings.Mapping
{
    public class MapAreaItemResponseProfile : Profile
    {
        public MapAreaItemResponseProfile()
        {
            // Both ignored members are left at their default or existing value.
            CreateMap<MapAreaSelection, MapAreaItemResponse>()
                .ForMember(d => d.UserDefinedFields, o => o.Ignore())
                .ForMember(d => d.SamplePointVariables, o => o.Ignore());
        }
    }
}
