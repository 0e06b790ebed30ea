/*
 * Maintains user groups, their membership and their last-updated marker in the gateway database.
 * Most methods pass a synchronous routine call on the context to AsyncHelper.Async. Where a group
 * or user list comes back, the injected AutoMapper mapper converts it into domain types. Changes
 * that record who made them pass the caller's principal details through GetUpdateParameters.
 * GetAllAsync and GetLastUpdatedDateAsync instead query tables directly with Entity Framework
 * Core's asynchronous methods. Adding and updating share one save routine and differ only in the
 * id they pass.
 */
using System.Globalization;
using AutoMapper;
using RENBEBEX.BOL.Domain.UserGroups;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.UserGroups;
using RENBEBEX.DAL.Gateway.Entities.Options;
using Microsoft.EntityFrameworkCore;

namespace RENBEBEX.DAL.Gateway.Repositories.UserGroups;

public class UserGroupRepository : BaseRepository, IUserGroupRepository
{
    /// <summary>
    /// Converts routine and table results into UserGroup objects and users into Guid-name pairs;
    /// AutoMapper throws if a needed map is not configured.
    /// </summary>
    private readonly IMapper _mapper;

    public UserGroupRepository(Lazy<GatewayContext> lazyContext, IMapper mapper) : base(lazyContext)
    {
        _mapper = mapper;
    }

    public Task AddUserToGroupAsync(Guid userId, int groupId, UserPrincipalities userPrincipalities)
    {
        return AsyncHelper.Async(() =>
        {
            Context.AddUserGroupUser(groupId,
                                     userId,
                                     userPrincipalities.GetUpdateParameters());
        });
    }

    public Task RemoveUserFromGroupAsync(Guid userId, int groupId, UserPrincipalities userPrincipalities)
    {
        return AsyncHelper.Async(() =>
        {
            Context.UnlinkUserFromUserGroup(groupId,
                                            userId,
                                            userPrincipalities.GetUpdateParameters());
        });
    }

    public Task DeleteAsync(int groupId, UserPrincipalities userPrincipalities)
    {
        return AsyncHelper.Async(() =>
        {
            Context.DeleteUserGroup(groupId,
                                    userPrincipalities.GetUpdateParameters());
        });
    }

    /// <summary>
    /// This method and the next read the same routine; this one keys each group by its integer ID,
    /// the next by its GUID.
    /// </summary>
    public Task<IEnumerable<KeyValuePair<int, string>>> GetUserGroupsForAsync(Guid userId)
    {
        return AsyncHelper.Async(() => { return Context.GetUserGroupsForUser(userId).Select(x => new KeyValuePair<int, string>(x.ID, x.Name)); });
    }

    public Task<IEnumerable<KeyValuePair<Guid, string>>> GetUserGroupGuidsForAsync(Guid userId)
    {
        return AsyncHelper.Async(() => { return Context.GetUserGroupsForUser(userId).Select(x => new KeyValuePair<Guid, string>(x.GUID, x.Name)); });
    }

    /// <summary>
    /// The three GetAsync and GetByNameAsync lookups differ only in their key: GUID, integer id or
    /// name.
    /// </summary>
    public Task<UserGroup> GetAsync(Guid userGroupGuid)
    {
        return AsyncHelper.Async(() =>
        {
            var userGroup = Context.GetUserGroupByGuid(userGroupGuid);

            return _mapper.Map<UserGroup>(userGroup);
        });
    }

    public Task<UserGroup> GetAsync(int userGroupId)
    {
        return AsyncHelper.Async(() =>
        {
            var userGroup = Context.GetUserGroup(userGroupId);

            return _mapper.Map<UserGroup>(userGroup);
        });
    }

    public Task<UserGroup> GetByNameAsync(string name)
    {
        return AsyncHelper.Async(() =>
        {
            var userGroup = Context.GetUserGroupByName(name);

            return _mapper.Map<UserGroup>(userGroup);
        });
    }

    public Task<IEnumerable<KeyValuePair<Guid, string>>> GetUsersForAsync(int userGroupId)
    {
        return AsyncHelper.Async(() =>
        {
            var users = Context.GetUsersInUserGroup(userGroupId);

            return _mapper.Map<IEnumerable<KeyValuePair<Guid, string>>>(users);
        });
    }

    /// <summary>
    /// Loads every group row into a list with one query before mapping.
    /// </summary>
    public async Task<IEnumerable<UserGroup>> GetAllAsync()
    {
        var userGroups = await Context.tblUserGroups.ToListAsync().ConfigureAwait(false);

        return _mapper.Map<IEnumerable<UserGroup>>(userGroups);
    }

    public Task<int> AddAsync(UserGroup userGroup)
    {
        return AsyncHelper.Async(() =>
        {
            // Id is forced to 0 before the shared save routine runs, which also changes the
            // caller's object; the routine's integer result becomes the task result.
            userGroup.Id = 0;

            return Context.SaveUserGroup(userGroup.Id,
                                         userGroup.Guid,
                                         userGroup.Name);
        });
    }

    /// <summary>
    /// Passes the group's own Id unchanged to the routine that AddAsync calls with 0, so the Id is
    /// what separates an update from an add here.
    /// </summary>
    public Task UpdateAsync(UserGroup userGroup)
    {
        return AsyncHelper.Async(() =>
        {
            Context.SaveUserGroup(userGroup.Id,
                                  userGroup.Guid,
                                  userGroup.Name);
        });
    }

    public Task SaveLastUpdatedDateAsync()
    {
        return AsyncHelper.Async(() => { Context.UpdateUserGroupLastUpdated(); });
    }

    /// <summary>
    /// Reads the "User Or Group Last Updated" option text. With no such row it returns
    /// DateTime.MinValue, and text that is not a date in the invariant culture makes DateTime.Parse
    /// throw a FormatException.
    /// </summary>
    public async Task<DateTime> GetLastUpdatedDateAsync()
    {
        var userGroupLastUpdated = await Context.tblOptions
                                                .FirstOrDefaultAsync(x => x.sDefault == "User Or Group Last Updated")
                                                .ConfigureAwait(false);

        return userGroupLastUpdated == null ? DateTime.MinValue : DateTime.Parse(userGroupLastUpdated.sLocal, CultureInfo.InvariantCulture);
    }
}
