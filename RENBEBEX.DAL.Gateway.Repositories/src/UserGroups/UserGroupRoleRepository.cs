/*
 * Reads and edits the links between user groups and roles. Reading a group's roles goes through a
 * context routine inside AsyncHelper.Async, and the result is mapped to Role objects. Adding and
 * removing work on the link table with Entity Framework Core and save at once.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.UserGroups;
using RENBEBEX.DAL.Gateway.Entities.UserGroups;
using Microsoft.EntityFrameworkCore;

namespace RENBEBEX.DAL.Gateway.Repositories.UserGroups;

public class UserGroupRoleRepository : BaseRepository, IUserGroupRoleRepository
{
    private readonly IMapper _mapper;

    public UserGroupRoleRepository(Lazy<GatewayContext> lazyContext, IMapper mapper) : base(lazyContext)
    {
        _mapper = mapper;
    }

    public Task<IEnumerable<Role>> GetForAsync(int userGroupId)
    {
        return AsyncHelper.Async(() =>
        {
            var roles = Context.GetRolesForUserGroup(userGroupId);

            return _mapper.Map<IEnumerable<Role>>(roles);
        });
    }

    public async Task AddAsync(int userGroupId, Guid roleId)
    {
        var userGroupRole = new tblUserGroupRole
        {
            lUserGroupID = userGroupId,
            uRoleID = roleId
        };

        Context.tblUserGroupRoles.Add(userGroupRole);

        await Context.SaveChangesAsync().ConfigureAwait(false);
    }

    public async Task RemoveAsync(int userGroupId, Guid roleId)
    {
        // Only the first row matching both the group and the role is removed; if none matches,
        // nothing is saved.
        var userGroupRole = await Context.tblUserGroupRoles.FirstOrDefaultAsync(x => x.lUserGroupID == userGroupId && x.uRoleID == roleId)
                                         .ConfigureAwait(false);

        if (userGroupRole != null)
        {
            Context.tblUserGroupRoles.Remove(userGroupRole);
            await Context.SaveChangesAsync().ConfigureAwait(false);
        }
    }

    public async Task RemoveAllAsync(int groupId)
    {
        // The query is deferred: Any runs it once to test for rows, and RemoveRange runs it again
        // to load them, so with no rows nothing is saved.
        var roles = Context.tblUserGroupRoles.Where(u => u.lUserGroupID == groupId);

        if (roles.Any())
        {
            Context.tblUserGroupRoles.RemoveRange(roles);
            await Context.SaveChangesAsync().ConfigureAwait(false);
        }
    }
}
