/*
 * Registers AutoMapper maps from object import list items and full object imports to their
 * response types, matching members by name.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Objects;
using RENBEBEX.PrinoNex.Models.Responses.Objects;

namespace RENBEBEX.PrinoNex.Mappings.Objects
{
    public class ObjectImportProfile : Profile
    {
        public ObjectImportProfile()
        {
            CreateMap<ObjectImportListItem, ObjectImportListItemResponse>();

            CreateMap<ObjectImport, ObjectImportResponse>();            
        }
    }
}
