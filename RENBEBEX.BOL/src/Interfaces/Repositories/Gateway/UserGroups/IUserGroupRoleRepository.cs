/*
 * Declares async storage linking user groups, keyed by int, to roles keyed by Guid: add one, list
 * a group's roles, remove one or remove all.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Security;

namespace RENBEBEX.BOL.Interfaces.Repositories.Gateway.UserGroups;

public interface IUserGroupRoleRepository
{
    Task AddAsync(int userGroupId, Guid roleId);

    Task<IEnumerable<Role>> GetForAsync(int userGroupId);

    Task RemoveAllAsync(int groupId);

    Task RemoveAsync(int userGroupId, Guid roleId);
}
