/*
 * Manages user groups and their many-to-many links to membership users, roles and databases in the
 * gateway context. The user, database and role repositories are built on the same context, so
 * entities they return can be linked to groups and saved together. Saving creates the group first
 * when its ID is 0. It then rewrites the name, description and the three link sets from the ID
 * lists on the detail object before one SaveChanges. Removing a database from a group, by either
 * path, also clears it as the current database in the personal settings of the group's members.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using RENBEBEX.BOL.ClientData.WebsiteUsersAndLogins;
using RENBEBEX.BOL.Exceptions;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway;
using RENBEBEX.DAL.Gateway;

namespace RENBEBEX.BOL.EF_Repositories
{
    public class UserGroupRepository : BaseGatewayRepository, ILegacyUserGroupRepository
    {
        private readonly ILegacyGatewayUserRepository _legacyGatewayUserRepository;
        private readonly IDatabaseRepository _databaseRepository;
        private readonly IRoleRepository _roleRepository;

        /// <summary>
        /// The helper repositories share Gateway so every entity they load is tracked by the one
        /// context this class saves.
        /// </summary>
        public UserGroupRepository(GatewayContext pGateway) : base(pGateway)
        {
            _legacyGatewayUserRepository = new GatewayUserRepository(Gateway);
            _databaseRepository = new GatewayDatabaseRepository(Gateway);
            _roleRepository = new RoleRepository(Gateway);
        }

        public UserGroupRepository()
        {
            _legacyGatewayUserRepository = new GatewayUserRepository(Gateway);
            _databaseRepository = new GatewayDatabaseRepository(Gateway);
            _roleRepository = new RoleRepository(Gateway);
        }

        public void Delete(int id)
        {
            // GetUserGroup throws for an unknown ID, so nothing is removed in that case.
            var userGroup = GetUserGroup(id);
            Gateway.tblUserGroups.Remove(userGroup);
            Gateway.SaveChanges();
        }

        public tblUserGroup GetUserGroup(int id)
        {
            return Gateway.tblUserGroups.Where(row => row.ID == id).Single();
        }


        public IEnumerable<UserGroup> GetUserGroupsForUser(Guid userId)
        {
            // Only groups containing the user with a membership row are returned, and each member
            // list is limited to users with membership. Unlike GetAll, UniqueIdentifier is not
            // filled and deleted databases are kept.
            var userGroups = Gateway.tblUserGroups.Include("aspnet_Roles").Include("tblDatabases").Where(ug => ug.aspnet_Users.Any(x => x.UserId == userId && x.aspnet_Membership!=null)).Select(usergroup => new UserGroup
                {
                    ID = usergroup.ID,
                    Name = usergroup.Name,
                    Description = usergroup.Description,
                    fullDatabases = usergroup.tblDatabases,
                    fullRoles = usergroup.aspnet_Roles,
                    fullUsers = usergroup.aspnet_Users.Where(u => u.aspnet_Membership != null)
                }).ToList();
            return userGroups;
        }

        public void UserGroupSave(UserGroup userGroup)
        {
            // An ID of 0 marks a new group. AddNew inserts it, throwing on a duplicate name, and
            // the returned ID lets the rest of the method update it like an existing group.
            if (userGroup.ID == 0)
            {
                userGroup.ID = AddNew(userGroup);
            }
            else if (DoesDuplicateExist(userGroup))
            {
                // For an existing group, another group already using the same name stops the save
                // before anything changes.
                throw new ObjectExistsException();
            }

            // The row is loaded from Gateway so the link updates work on tracked collections, and
            // the single SaveChanges below stores them all.
            var dbUserGroup = GetUserGroup(userGroup.ID);
            dbUserGroup.Name = userGroup.Name;
            dbUserGroup.Description = userGroup.Description;
            UpdateUserGroupUsers(dbUserGroup, userGroup);
            UpdateUserGroupDatabases(dbUserGroup, userGroup);
            UpdateUserGroupRoles(dbUserGroup, userGroup);
            Gateway.SaveChanges();
        }

        public IEnumerable<UserGroup> GetAll()
        {
            // Databases marked deleted and users without an approved membership are left out of
            // each group's lists. The query runs here through ToList.
            var userGroups = Gateway.tblUserGroups.Include("aspnet_Users").Include("aspnet_Roles").Include("tblDatabases").Select(usergroup => new UserGroup
                {
                    ID = usergroup.ID,
                    Name = usergroup.Name,
                    UniqueIdentifier = usergroup.GUID,
                    Description = usergroup.Description,
                    fullDatabases = usergroup.tblDatabases.Where(db => db.bDeleted == false),
                    fullRoles = usergroup.aspnet_Roles,
                    fullUsers = usergroup.aspnet_Users.Where(u => u.aspnet_Membership != null && (bool) u.aspnet_Membership.IsApproved)
                }).ToList();
            return userGroups;
        }

        public bool DoesDuplicateExist(UserGroup userGroup)
        {
            // Queries a separately built context, so only saved rows count. A duplicate is another
            // group with the same name, and excluding the group's own ID lets an existing group
            // keep its name.
            return new EFGatewayContextBuilder().Build("").tblUserGroups.Any(existingEntry => existingEntry.Name == userGroup.Name && existingEntry.ID != userGroup.ID);
        }

        public int AddNew(UserGroup userGroup)
        {
            tblUserGroup newUserGroup;
            if (!DoesDuplicateExist(userGroup))
            {
                // The new group gets a fresh GUID. Saving here assigns the ID that is returned and
                // then used by UserGroupSave.
                newUserGroup = new tblUserGroup {Name = userGroup.Name, GUID = Guid.NewGuid(), Description = userGroup.Description};
                Gateway.tblUserGroups.Add(newUserGroup);
                Gateway.SaveChanges();
            }
            else
            {
                throw new ObjectExistsException();
            }
            return newUserGroup.ID;
        }

        public void UnAssignUser(int userGroupID, Guid userid)
        {
            var appid = GetApplicationID();
            var userGroup = Gateway.tblUserGroups.Where(ug => ug.ID == userGroupID).Single();
            // The user must have a membership row and belong to the current application; otherwise
            // Single throws and nothing changes.
            var user = Gateway.aspnet_Users.Where(u=>u.UserId == userid && u.aspnet_Membership != null && u.aspnet_Applications.ApplicationId == appid).Single();
            userGroup.aspnet_Users.Remove(user);
            Gateway.SaveChanges();
        }

        public void AssignUser(int userGroupID, Guid userid)
        {
            var userGroup = GetUserGroup(userGroupID);
            var user = GetUser(userid);
            userGroup.aspnet_Users.Add(user);
            Gateway.SaveChanges();
        }

        public void UnAssignRole(int userGroupID, Guid roleid)
        {
            // The role and the group both come from Gateway, which is then saved.
            var role = _roleRepository.GetActive().Single(r => r.RoleId == roleid);
            var userGroup = GetUserGroup(userGroupID);
            userGroup.aspnet_Roles.Remove(role);
            Gateway.SaveChanges();
        }

        public void AssignRole(int userGroupID, Guid roleid)
        {
            var userGroup = GetUserGroup(userGroupID);
            // Single throws when no role has this ID, leaving the group unchanged.
            userGroup.aspnet_Roles.Add(_roleRepository.GetActive().Single(r => r.RoleId == roleid));
            Gateway.SaveChanges();
        }

        public void UnAssignDatabase(int userGroupID, int databaseid)
        {
            var database = Gateway.tblDatabases.Single(x => x.ID == databaseid);
            var userGroup = GetUserGroup(userGroupID);
            userGroup.tblDatabases.Remove(database);
            // Members' current-database settings are cleared before the save, so both changes are
            // stored by the same SaveChanges.
            ClearCurrentDatabaseForUsersInUserGroup(userGroupID, databaseid);
            Gateway.SaveChanges();
        }

        public void AssignDatabase(int userGroupID, int databaseid)
        {
            var database = Gateway.tblDatabases.Single(x => x.ID == databaseid);
            var userGroup = GetUserGroup(userGroupID);
            userGroup.tblDatabases.Add(database);
            Gateway.SaveChanges();
        }

        public IQueryable<tblUserGroup> GetActive()
        {
            return Gateway.tblUserGroups;
        }

        private void UpdateUserGroupRoles(tblUserGroup userGroup, UserGroup pUserGroupDetail)
        {
            // The detail's ID list is taken as the full final set. For example, if the group holds
            // roles A and B and the detail lists B and C, then removedRoleIDs is A and
            // addedRoleIDs is B and C. A is removed, and B and C are loaded and added.
            var rolesInUserGroup = userGroup.aspnet_Roles.Select(role => role.RoleId).ToList();
            var removedRoleIDs = rolesInUserGroup.Except(pUserGroupDetail.roles);
            var addedRoleIDs = pUserGroupDetail.roles.Except(removedRoleIDs); // FYI, addedRoleIDs is an IEnumerable<Guid> containing all IDs that will be in the final userGroup, despite its name.
            var rolesToRemove = userGroup.aspnet_Roles.Where(role => removedRoleIDs.Contains(role.RoleId));
            // Roles come through the role repository, which shares Gateway, so they can be linked
            // to this group.
            var rolesToAdd = _roleRepository.GetActive().Where(role => addedRoleIDs.Contains(role.RoleId));
            // ToList takes a snapshot first, because removing from the collection while
            // enumerating a lazy filter over it would throw.
            foreach (var role in rolesToRemove.ToList())
            {
                userGroup.aspnet_Roles.Remove(role);
            }
            foreach (var role in rolesToAdd.ToList())
            {
                userGroup.aspnet_Roles.Add(role);
            }
        }

        private void UpdateUserGroupDatabases(tblUserGroup userGroup, UserGroup pUserGroupDetail)
        {
            var databasesInUserGroup = userGroup.tblDatabases.Select(entry => entry.ID).ToList();
            // The diff works as for roles, on database IDs. A null ID list on the detail makes
            // Except throw before any change.
            var removedIDs = databasesInUserGroup.Except(pUserGroupDetail.databases);
            var addedIDs = pUserGroupDetail.databases.Except(removedIDs); // FYI, addedIDs is an IEnumerable<int> containing all IDs that will be in the final userGroup, despite its name.
            var toRemove = userGroup.tblDatabases.Where(entry => removedIDs.Contains(entry.ID));
            var toAdd = Gateway.tblDatabases.Where(entry => addedIDs.Contains(entry.ID));
            foreach (var entry in toRemove.ToList())
            {
                userGroup.tblDatabases.Remove(entry);
                // Each removed database is also cleared as a member's current database, and the
                // caller's SaveChanges stores that change.
                ClearCurrentDatabaseForUsersInUserGroup(userGroup.ID, entry.ID);
            }
            foreach (var entry in toAdd.ToList())
            {
                userGroup.tblDatabases.Add(entry);
            }
        }

        private void UpdateUserGroupUsers(tblUserGroup userGroup, UserGroup pUserGroupDetail)
        {
            // Only users with a membership row are compared, so links to users without one are
            // neither removed nor re-added.
            var usersInUserGroup = userGroup.aspnet_Users.Where(entry => entry.aspnet_Membership != null).Select(entry => entry.UserId).ToList();
            var removedIDs = usersInUserGroup.Except(pUserGroupDetail.users);
            var addedIDs = pUserGroupDetail.users.Except(removedIDs); // FYI, addedIDs is an IEnumerable<Guid> containing all IDs that will be in the final userGroup, despite its name.
            var toRemove = userGroup.aspnet_Users.Where(entry => entry.aspnet_Membership != null && removedIDs.Contains(entry.UserId));
            // Added users are loaded through the user repository on the shared context.
            var toAdd = _legacyGatewayUserRepository.GetActive().Where(entry => addedIDs.Contains(entry.UserId));
            foreach (var entry in toRemove.ToList())
            {
                userGroup.aspnet_Users.Remove(entry);
            }
            foreach (var entry in toAdd.ToList())
            {
                userGroup.aspnet_Users.Add(entry);
            }
        }

        private void ClearCurrentDatabaseForUsersInUserGroup(int userGroupId, int databaseId)
        {
            // Callers have already loaded this group from Gateway, so the lookup finds it.
            var userGroup = Gateway.tblUserGroups.FirstOrDefault(x => x.ID == userGroupId);
            foreach (var user in userGroup.aspnet_Users.Where(u => u.aspnet_Membership != null))
            {
                // Only a setting whose current database is the one being unlinked is changed.
                // Setting it to null leaves that member with no current database until one is
                // chosen again.
                var userSetting = Gateway.tblUserPersonalSettings.FirstOrDefault(x => x.UserID == user.UserId && x.lCurrentDatabaseID == databaseId);
                if (userSetting != null) userSetting.lCurrentDatabaseID = null;
            }
        }
    }
}
