/*
 * Defines two AutoMapper maps: a map-area request into the MapArea domain object, and an existing
 * area into an id-name pair.
 */
using System.Collections.Generic;
using AutoMapper;
using RENBEBEX.PrinoNex.Models.Requests.Mapping;
using RENBEBEX.PrinoNex.Models.Responses.Mapping;
using RENBEBEX.BOL.Domain.Mapping;

namespace RENBEBEX.PrinoNex.Mappings.Mapping
{
    public class MappingProfile : Profile
    {
        public MappingProfile()
        {
            CreateMap<MapAreaRequest, MapArea>().
                ForMember(d => d.OwnerId, o => o.Ignore()).
                ForMember(d => d.SamplePointId, o => o.MapFrom((s, d) => (s.SamplePointId == 0 ? null : s.SamplePointId)));

            CreateMap<ExistingArea, KeyValuePair<int, string>>()
                .ConstructUsing(s => new KeyValuePair<int, string>(s.Id, s.Name));
        }
    }
}
