/*
 * Registers two-way maps between map-area table entities, map-area selection results and their
 * domain types, with every member matched by name.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Mapping;
using RENBEBEX.DAL.Entities.Mapping;
using RENBEBEX.DAL.Results.Mapping;

namespace RENBEBEX.DAL.Repositories.Mappings.Mapping
{
    public class MappingProfile : BaseAlriViobaseProfile
    {
        public MappingProfile()
        {
            //DAL -> BOL Mappings
            CreateMap<tblMapArea, MapArea>().ReverseMap();
            CreateMap<usp_MapArea_Selection_Result, MapAreaSelection>().ReverseMap();
        }
    }
}
