/*
 * Contract for storing user groups and the links between a group and its users, roles and
 * databases. Users and roles are linked by Guid, while groups and databases use int IDs. It
 * extends IDisposable, so callers should dispose it when done.
 */
using RENBEBEX.BOL.ClientData.WebsiteUsersAndLogins;
using RENBEBEX.DAL.Gateway;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RENBEBEX.BOL.Interfaces
{
	public interface ILegacyUserGroupRepository : IDisposable
	{
		void Delete(int id);
		/// <summary>
		/// Returns the gateway table entity tblUserGroup, not the UserGroup type that the other
		/// reads and writes use.
		/// </summary>
		tblUserGroup GetUserGroup(int id);
		IEnumerable<UserGroup> GetUserGroupsForUser(Guid userId);
		void UserGroupSave(UserGroup userGroup);
		IEnumerable<UserGroup> GetAll();
		bool DoesDuplicateExist(UserGroup userGroup);
		int AddNew(UserGroup userGroup);
		void UnAssignUser(int userGroupID, Guid userid);
		void AssignUser(int userGroupID, Guid userid);
		void UnAssignRole(int userGroupID, Guid roleid);
		void AssignRole(int userGroupID, Guid roleid);
		void UnAssignDatabase(int userGroupID, int databaseid);
		void AssignDatabase(int userGroupID, int databaseid);
		/// <summary>
		/// Returns an IQueryable, so callers can compose further filters before it is enumerated.
		/// </summary>
		IQueryable<tblUserGroup> GetActive();
	}
}
