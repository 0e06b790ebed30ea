/*
 * Registers AutoMapper maps that turn entity name pairs, pairs with children, and tree node items
 * into response objects.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Objects;
using RENBEBEX.PrinoNex.Models.Responses.Objects;
using RENBEBEX.BOL.Domain.SamplePoints;

namespace RENBEBEX.PrinoNex.Mappings.Objects
{
    public class EntityProfile : Profile
    {
        public EntityProfile()
        {
            CreateMap<EntityNamePair, EntityNamePairResponse>();

            CreateMap<EntityNamePairWithChildren, EntityNamePairWithChildrenResponse>()
                .ForMember(d => d.Children, o =>
                {
                    // Maps the source children into the Children collection the destination
                    // already holds instead of assigning a new one.
                    o.UseDestinationValue();
                    o.MapFrom(s => s.Children);
                });

            CreateMap<TreeNodeItem, EntityNamePairResponse>();
        }
    }

}
