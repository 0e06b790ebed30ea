using RENBEBEX.BOL.Domain.Security;
using RENBEBEX.DAL.Gateway.Entities.Roles;

namespace RENBEBEX.DAL.Gateway.Repositories.Mappings.Roles
{
    /// <summary>
    /// A AutoMapper <see cref="AutoMapper.Profile"/> which maps object instances of type  <see cref="AspNetRole"/> to <see cref="Role"/>
    /// </summary>
    public class RoleProfile : BaseAlriViobaseProfile
    {
        /// <summary>
        /// Create mapping for <see cref="AspNetRole"/> to <see cref="Role"/>
        /// </summary>
        public RoleProfile()
        {
            // DataRoleId after stripping does not match DataId, so this member is mapped by hand.
            CreateMap<AspNetRole, Role>()
                .ForMember(d => d.DataId, o => o.MapFrom(s => s.lDataRoleId));
        }
    }
}
