using RENBEBEX.BOL.Domain.UserGroups;
using RENBEBEX.DAL.Gateway.Entities.UserGroups;
using System.Collections.Generic;

namespace RENBEBEX.DAL.Gateway.Repositories.Mappings.Users
{
    /// <summary>
    /// A AutoMapper <see cref="AutoMapper.Profile"/> which maps object instances of type  <see cref="tblUserGroup"/> to <see cref="UserGroup"/>
    /// </summary>
    public class UserGroupsProfile : BaseAlriViobaseProfile
    {
        /// <summary>
        /// Create mapping for <see cref="tblUserGroup"/> to <see cref="UserGroup"/>
        /// </summary>
        public UserGroupsProfile()
        {
            CreateMap<tblUserGroup, UserGroup>();

            // A key-value pair has no settable members, so it must be constructed directly from Id
            // and UserName rather than filled by name matching.
            CreateMap<ListUsersResult, KeyValuePair<System.Guid, string>>()
                .ConstructUsing(x => new KeyValuePair<System.Guid, string>(x.Id, x.UserName));
        }
    }
}
