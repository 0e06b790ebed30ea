/*
 * Maintains user groups and their membership in the gateway context. Membership changes work on
 * tblUserGroupUsers directly and save only when a row was actually added or removed, so repeating
 * a call changes nothing. Creating, updating and deleting groups go through the context's
 * SaveUserGroup and DeleteUserGroup calls. Lookups either project tblUserGroups rows into
 * UserGroup objects or pair an id, GUID or user id with a name. Some methods await EF Core async
 * queries, while others wrap synchronous context calls in the Async helper.
 */
using RENBEBEX.BOL.Domain.UserGroups;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway;
using RENBEBEX.DAL.Gateway.Entities;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using static RENBEBEX.DAL.AsyncHelper;

namespace RENBEBEX.DAL.Gateway.Repositories
{
    public class UserGroupRepository : BaseRepository, IUserGroupRepository
    {
        public UserGroupRepository(Lazy<GatewayContext> lazyContext) : base(lazyContext)
        {
        }

        public async Task AddUserToGroupAsync(Guid userId, int groupId)
        {
            // Checking first keeps each user and group pair unique. An existing pair returns
            // without saving.
            if (!Context.tblUserGroupUsers.Any(u => u.UserId == userId && u.UserGroupId == groupId))
            {
                Context.tblUserGroupUsers.Add(new tblUserGroupUser() { UserId = userId, UserGroupId = groupId });
                await Context.SaveChangesAsync().ConfigureAwait(false);
            }
        }

        public async Task RemoveUserFromGroupAsync(Guid userId, int groupId)
        {
            // When no membership matches, the method returns without touching the context.
            var foundEntity = await Context.tblUserGroupUsers.FirstOrDefaultAsync(u => u.UserId == userId && u.UserGroupId == groupId).ConfigureAwait(false);
            if (foundEntity != null)
            {
                Context.tblUserGroupUsers.Remove(foundEntity);
                await Context.SaveChangesAsync().ConfigureAwait(false);
            }
        }

        public async Task RemoveAllUsersFromAsync(int groupId)
        {
            // This query is not materialised, so Any and RemoveRange each run it. SaveChangesAsync
            // is called only when at least one membership exists.
            var usersToRemove = Context.tblUserGroupUsers.Where(u => u.UserGroupId == groupId);

            if (usersToRemove.Any())
            {
                Context.tblUserGroupUsers.RemoveRange(usersToRemove);
                await Context.SaveChangesAsync().ConfigureAwait(false);
            }
        }

        public Task DeleteAsync(int groupId)
        {
            return Async(() => Context.DeleteUserGroup(groupId));
        }

        public Task<IEnumerable<KeyValuePair<int, string>>> GetUserGroupsForAsync(Guid userId)
        {
            // This method and the next one make the same context call and differ only in the key:
            // the numeric ID here and the GUID below.
            return Async(() => Context.GetUserGroupsForUser(userId).Select(x => new KeyValuePair<int, string>(x.ID, x.Name)));
        }

        public Task<IEnumerable<KeyValuePair<Guid, string>>> GetUserGroupGuidsForAsync(Guid userId)
        {
            return Async(() => Context.GetUserGroupsForUser(userId).Select(x => new KeyValuePair<Guid, string>(x.GUID, x.Name)));
        }

        public Task<UserGroup> GetAsync(Guid userGroupGuid)
        {
            return Async<UserGroup>(() =>
            {
                // SingleOrDefault gives null when no group has this GUID and throws if more than
                // one does.
                var found = Context.tblUserGroups.SingleOrDefault(x => x.GUID == userGroupGuid);

                if (found != null)
                {
                    return new UserGroup()
                    {
                        dtUpdate = found.dtUpdate,
                        GUID = found.GUID,
                        ID = found.ID,
                        Name = found.Name
                    };
                }

                return null;
            });
        }

        public Task<UserGroup> GetAsync(int userGroupId)
        {
            return Async(() =>
            {
                var found = Context.tblUserGroups.SingleOrDefault(x => x.ID == userGroupId);

                if (found != null)
                {
                    return new UserGroup()
                    {
                        dtUpdate = found.dtUpdate,
                        GUID = found.GUID,
                        ID = found.ID,
                        Name = found.Name
                    };
                }

                return null;
            });
        }

        public async Task<IEnumerable<KeyValuePair<Guid, string>>> GetUsersForAsync(int userGroupId)
        {
            // Include loads each membership's AspNetUser so UserName is available after
            // ToListAsync. The pairs are then built from the loaded list.
            return (await Context.tblUserGroupUsers.Include(u => u.AspNetUser).Where(u => u.UserGroupId == userGroupId).ToListAsync().ConfigureAwait(false)).Select(u => new KeyValuePair<Guid, string>(u.UserId, u.AspNetUser.UserName)).ToList();
        }

        public async Task<IEnumerable<UserGroup>> GetAllAsync()
        {
            // Projecting inside the query reads only the four mapped columns.
            return await Context.tblUserGroups.Select(u => new UserGroup()
            {
                dtUpdate = u.dtUpdate,
                GUID = u.GUID,
                ID = u.ID,
                Name = u.Name
            }).ToListAsync().ConfigureAwait(false);
        }

        public Task<int> AddAsync(UserGroup userGroup)
        {
            return Async(() =>
            {
                // The caller's object is changed here: its ID is reset to 0 before the save call.
                // The method returns the integer that SaveUserGroup gives back.
                userGroup.ID = 0;
                return Context.SaveUserGroup(userGroup.ID, userGroup.GUID, userGroup.Name);
            });
        }

        public async Task UpdateAsync(UserGroup userGroup)
        {
            // SaveUserGroup is called only when a group with this ID exists. An unknown ID returns
            // without any change.
            var exists = await Context.tblUserGroups.SingleOrDefaultAsync(x => x.ID == userGroup.ID).ConfigureAwait(false);

            if (exists != null)
            {
                Context.SaveUserGroup(userGroup.ID, userGroup.GUID, userGroup.Name);
            }
        }

        public async Task<bool> DuplicateExistsAsync(string name, int groupId)
        {
            // Names are compared case-insensitively through ToUpper, and the group with the given
            // ID is left out. Example: an existing group 5 named ADMINS makes "Admins" a duplicate
            // for groupId 0 but not for groupId 5.
            var b = await Context.tblUserGroups.AnyAsync(g => g.Name.ToUpper() == name.ToUpper() && g.ID != groupId).ConfigureAwait(false);
            return b;
        }
    }
}
