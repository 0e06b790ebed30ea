/*
 * Registers the mapping that turns a data-layer Policy entity into the domain Policy object.
 */
using RENBEBEX.BOL.Domain.Obligations;
using BOLEntity = RENBEBEX.DAL.Entities;

namespace RENBEBEX.DAL.Repositories.Mappings.Obligations
{
    public class PolicyProfile : BaseAlriViobaseProfile
    {
        public PolicyProfile()
        {
            CreateMap<BOLEntity.Policy, Policy>();
        }
    }
}
