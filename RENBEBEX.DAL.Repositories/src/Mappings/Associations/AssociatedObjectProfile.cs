/*
 * Registers an AutoMapper mapping that turns each ListAssociationsResult row into an
 * AssociatedObject by renaming its prefixed source columns to the domain properties.
 */
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.DAL.Results.Objects;

namespace RENBEBEX.DAL.Repositories.Mappings.Associations
{
    public class AssociatedObjectProfile : BaseAlriViobaseProfile
    {
        public AssociatedObjectProfile()
        {
            // Only these four members are mapped explicitly; any other AssociatedObject member
            // falls back to AutoMapper's name matching.
            CreateMap<ListAssociationsResult, AssociatedObject>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lObjectID))
                .ForMember(d => d.Description, o => o.MapFrom(s => s.sStandardDescription))
                .ForMember(d => d.Type, o => o.MapFrom(s => s.lObjectTypeID))
                .ForMember(d => d.Code, o => o.MapFrom(s => s.sObjectCode));
        }
    }
}
