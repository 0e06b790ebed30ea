/*
 * Declares user group management: lookup by ID or name, listing all or active groups, adding,
 * saving and deleting, and assigning users, roles, databases and per-database selections.
 * Implementations must be disposed. Each assign or add call has a matching unassign or remove call
 * that takes the same arguments.
 */
using RENBEBEX.BOL.ClientData.WebsiteUsersAndLogins;
using RENBEBEX.BOL.List_Classes;
using RENBEBEX.DAL.Gateway;
using System;
using System.Collections.Generic;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Selections;

namespace RENBEBEX.BOL.Interfaces {
    public interface IUserGroupRepository : IDisposable {
        void Delete(int id);

        tblUserGroup GetUserGroup(int id);

        IEnumerable<UserGroup> GetUserGroupsForUser(Guid userId);

        tblUserGroup GetUserGroup(string name);

        void UserGroupSave(UserGroup userGroup);

        IEnumerable<UserGroup> GetAll();

        /// <summary>
        /// Both DoesDuplicateExist and AddNew take a UserGroup, and AddNew returns an int.
        /// </summary>
        bool DoesDuplicateExist(UserGroup userGroup);

        int AddNew(UserGroup userGroup);

        void UnAssignUser(int userGroupID, Guid userid);

        void AssignUser(int userGroupID, Guid userid);

        void UnAssignRole(int userGroupID, Guid roleid);

        void AssignRole(int userGroupID, Guid roleid);

        void UnAssignDatabase(int userGroupID, int databaseid);

        void AssignDatabase(int userGroupID, int databaseid);

        System.Linq.IQueryable<tblUserGroup> GetActive();

        /// <summary>
        /// A selection assignment is keyed by both the group ID and the database ID.
        /// </summary>
        void AddSelection(int userGroupID, int databaseid, int selectionID);

        void RemoveSelection(int userGroupID, int databaseid, int selectionID);

        IEnumerable<ISelectionListEntry> GetAssignedSelections(int userGroupID, int databaseid);
    }
}
