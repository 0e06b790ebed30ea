/*
 * Reads and writes dashboards and their sharing settings through the Gateway context. Dashboards
 * can be looked up by id, by id for a given user, or by the database and data widget they contain.
 * Sharing is held in three link tables keyed by dashboard id, one each for users, roles and user
 * groups. Update rewrites all three lists inside one transaction, and Add links the owner as a
 * shared user. Each Get…Selected and Get…Unselected pair splits users, roles or groups into those
 * already linked to a dashboard and those not.
 */
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.DAL.Gateway;
using RENBEBEX.DAL.Gateway.Entities;
using RENBEBEX.DAL.Gateway.Entities.Identity;
using RENBEBEX.DAL.Gateway.Interfaces;
using RENBEBEX.DAL.Gateway.Partials;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using ClientData = RENBEBEX.BOL.ClientData;

namespace RENBEBEX.BOL.EF_Repositories
{
    public class GatewayDashboardRepository: BaseGatewayRepository, ISaveEntity<ClientData.Dashboards.DashboardInfo>, IGatewayDashboardRepository
    {
        public IDashboardInfo GetDashboard(int dashboardId)
        {
            // Returns null when no dashboard has this id.
            return Gateway.tblDashboards.Where(d => d.lDashboardID == dashboardId).FirstOrDefault();
        }

        public IDashboardInfo GetDashboardForUser(int dashboardId, Guid userId)
        {
            // Whether the user may see the dashboard is decided by the stored procedure. Only its
            // first row is used, and null means it returned no rows.
            return Gateway.usp_tblDashboard_GetDashboardForUser(dashboardId, userId).FirstOrDefault();
        }

        public tblDashboard GetDashboard(int databaseId, int dataWidgetId)
        {
            // The inner join yields one row per widget on each dashboard. SingleOrDefault gives
            // null when no widget matches the database and data widget pair, and throws when more
            // than one joined row matches.
            return (from d in Gateway.tblDashboards
                    join dw in Gateway.tblDashboardWidgets on d.lDashboardID equals dw.lDashboardId                    
                    select new { d , dw }).Where(dw => dw.dw.lDatabaseId == databaseId && dw.dw.lDataWidgetId == dataWidgetId)
                                          .Select(dw => dw.d).SingleOrDefault();
        }

        public bool UserHasAccess(Guid userId, int dashboardId)
        {
            // Access means the stored procedure returned at least one row for this dashboard and
            // user.
            return GetDashboardForUser(dashboardId, userId) != null;
        }

        public void CopyWidget(int dashboardWidgetId, int dashboardId)
        {
            // The copy is done entirely by the stored procedure, with nothing saved through the
            // context here.
            Gateway.usp_DashboardWidget_Copy(dashboardWidgetId, dashboardId);
        }


        /// <summary>
        /// Saves name, description and owner, then replaces each sharing list: it deletes every
        /// link row for the dashboard and inserts one row per id in the matching list on the item.
        /// Because deletion is total, the owner's user row added by Add is dropped unless
        /// SharedWithUsers includes the owner.
        /// </summary>
        public void Update(ClientData.Dashboards.DashboardInfo item, Guid userId)
        {
            // Every SaveChanges below runs under this one transaction, so any failure undoes the
            // dashboard save and all earlier deletions and inserts.
            using (var trans = Gateway.Database.BeginTransaction())
            {
                try
                {
                    Gateway.SaveDashboard(item.DashboardId, item.Name, item.Description, false, item.OwnerId);

                    //Sharing logic                
                    List<tblDashboardUser> tblDashboardUsersToDelete = Gateway.tblDashboardUsers.Where(x => x.lDashboardID == item.DashboardId).ToList();
                    Gateway.tblDashboardUsers.RemoveRange(tblDashboardUsersToDelete);
                    // The deletions are flushed before any insert, so the table holds no user rows
                    // for this dashboard when the new set is added.
                    Gateway.SaveChanges();

                    // An empty list leaves the dashboard shared with no users. Duplicate ids
                    // produce duplicate link rows unless the database rejects them.
                    foreach (var sharedUserId in item.SharedWithUsers)
                    {
                        var newTblDashboardUser = new tblDashboardUser
                        {
                            lDashboardID = item.DashboardId,
                            lUserID = sharedUserId
                        };

                        Gateway.tblDashboardUsers.Add(newTblDashboardUser);
                    }

                    Gateway.SaveChanges();

                    // Roles
                    List<tblDashboardRole> tblDashboardRolesToDelete = Gateway.tblDashboardRoles.Where(x => x.lDashboardID == item.DashboardId).ToList();
                    Gateway.tblDashboardRoles.RemoveRange(tblDashboardRolesToDelete);
                    // Roles follow the same delete, save, insert, save order as users.
                    Gateway.SaveChanges();

                    foreach (var sharedRoleId in item.SharedWithRoles)
                    {
                        var newTblDashboardRole = new tblDashboardRole
                        {
                            lDashboardID = item.DashboardId,
                            RoleId = sharedRoleId
                        };

                        Gateway.tblDashboardRoles.Add(newTblDashboardRole);
                    }

                    Gateway.SaveChanges();

                    // User Group
                    List<tblDashboardGroup> tblDashboardGroupToDelete = Gateway.tblDashboardGroups.Where(x => x.lDashboardID == item.DashboardId).ToList();
                    Gateway.tblDashboardGroups.RemoveRange(tblDashboardGroupToDelete);
                    // User groups repeat the same pattern, keyed by integer group id rather than
                    // Guid.
                    Gateway.SaveChanges();

                    foreach (var sharedUserGroupId in item.SharedWithUserGroups)
                    {
                        var newTblDashboardGroup = new tblDashboardGroup
                        {
                            lDashboardID = item.DashboardId,
                            lGroupID = sharedUserGroupId
                        };

                        Gateway.tblDashboardGroups.Add(newTblDashboardGroup);
                    }

                    Gateway.SaveChanges();

                    // Commits only after all three lists have been saved.
                    trans.Commit();
                }
                catch
                {
                    // Rolls back, then rethrows with a bare throw, so the caller gets the original
                    // exception and stack.
                    trans.Rollback();
                    throw;
                }
            } 
        }

        public void Delete(ClientData.Dashboards.DashboardInfo item)
        {
            // What is removed along with the dashboard is left to DeleteDashboard on the context.
            Gateway.DeleteDashboard(item.DashboardId);
        }

        public int Add(ClientData.Dashboards.DashboardInfo newItem)
        {
            newItem.DashboardId = 0; //Ensure it's a new dashboard, so it's inserted rather than updated;
            // SaveDashboard returns the id of the inserted row. It is written back onto newItem,
            // so the caller's object carries the new id.
            newItem.DashboardId = Gateway.SaveDashboard(newItem.DashboardId, newItem.Name, newItem.Description, false, newItem.OwnerId);
            // First throws if no row has the returned id. The owner linked below is read from the
            // stored row's OwnerUserID, not from newItem.
            tblDashboard dashboard = Gateway.tblDashboards.First(x => x.lDashboardID == newItem.DashboardId);
            //Ensure that owner is added as a user onto the dashboard for tracking who has a dashboard shared with them
            var newTblDashboardUser = new tblDashboardUser
            {
                lDashboardID = dashboard.lDashboardID,
                lUserID = dashboard.OwnerUserID
            };
            Gateway.tblDashboardUsers.Add(newTblDashboardUser);
            // This save is not inside a transaction, so a failure here leaves the dashboard saved
            // without its owner link.
            Gateway.SaveChanges();

            return dashboard.lDashboardID;
        }
        
        /// <summary>
        /// Retrieves a list of users that are not yet shared with a dashboard
        /// - does not return all users as that list could be very large
        /// </summary>
        /// <param name="dashboardId"></param>
        /// <returns></returns>
        public List<ClientData.WebsiteUsersAndLogins.User> GetSharedUnselectedUsers(int dashboardId)
        {
            // Ids of users already linked to the dashboard. Since Add links the owner, the owner
            // is normally among them.
            List<Guid> usersInList = Gateway.tblDashboardUsers.Where(x => x.lDashboardID == dashboardId)
                                                          .Select(x => x.lUserID).ToList();

            // Deactivated users and the "_SUPERUSER" account are filtered in the database. ToList
            // then loads all remaining users, and the exclusion of already-linked ids runs in
            // memory. IsActive is set true because deactivated users were removed by the first
            // filter.
            List<ClientData.WebsiteUsersAndLogins.User> userList = Gateway.Users.Where(u => !u.Deactivated && u.NormalizedUserName != "_SUPERUSER")
                                                                                      .ToList()
                                                                                      .Where(u => !usersInList.Contains(u.Id))
                                                                                      .Select(u => new ClientData.WebsiteUsersAndLogins.User
                                                                                      {
                                                                                          Id = u.Id,
                                                                                          Name = u.UserName,
                                                                                          IsActive = true
                                                                                      }).ToList();
            return userList;
        }

        public List<ClientData.WebsiteUsersAndLogins.User> GetSharedSelectedUsers(int dashboardId, Guid currentUserId)
        {
            // Joins link rows to users and drops the current user, the "_SUPERUSER" account and
            // deactivated users. IsActive is left at its default here.
            List<ClientData.WebsiteUsersAndLogins.User> userList = (from d in Gateway.tblDashboardUsers
                                                                    join u in Gateway.Users on d.lUserID equals u.Id
                                                                    select new { d, u })
                                                                        .Where(du => du.d.lDashboardID == dashboardId && du.d.lUserID != currentUserId && du.u.NormalizedUserName != "_SUPERUSER" && !du.u.Deactivated)
                                                                        .Select(du=> new ClientData.WebsiteUsersAndLogins.User { Id = du.u.Id, Name = du.u.UserName }).ToList();

            return userList;
        }

        public List<Domain.Security.Role> GetSharedUnselectedRoles(int dashboardId)
        {
            // Ids of roles already linked to the dashboard.
            List<Guid> rolesInList = Gateway.tblDashboardRoles.Where(x => x.lDashboardID == dashboardId)
                .Select(x => x.RoleId).ToList();

            // Loads every role into memory, then removes linked ones in memory. Unlike users, no
            // role is filtered out by name.
            List<Domain.Security.Role> roleList = Gateway.Roles.Select(r => r)
                .ToList()
                .Where(r => !rolesInList.Contains(r.Id))
                .Select(r => new Domain.Security.Role
                {
                    Id = r.Id,
                    Name = r.Name
                }).ToList();
            return roleList;
        }

        public List<Domain.Security.Role> GetSharedSelectedRoles(int dashboardId)
        {
            // Returns one role per link row for the dashboard. A role id in the link table with no
            // matching role is dropped by the inner join.
            List<Domain.Security.Role> roleList = (from d in Gateway.tblDashboardRoles
                join r in Gateway.Roles on d.RoleId equals r.Id
                select new { d, r })
                .Where(du => du.d.lDashboardID == dashboardId)
                .Select(du => new Domain.Security.Role { Id = du.r.Id, Name = du.r.Name }).ToList();

            return roleList;
        }

        public List<ClientData.WebsiteUsersAndLogins.UserGroup> GetSharedUnselectedGroups(int dashboardId)
        {
            List<int> groupsInList = Gateway.tblDashboardGroups.Where(x => x.lDashboardID == dashboardId)
                .Select(x => x.lGroupID).ToList();

            // Here the exclusion runs in the query: Contains over the local id list is applied
            // before ToList, not in memory.
            List<ClientData.WebsiteUsersAndLogins.UserGroup> groupList = Gateway.tblUserGroups.Where(g => !groupsInList.Contains(g.ID))
                .Select(g => new ClientData.WebsiteUsersAndLogins.UserGroup
                {
                    ID = g.ID, 
                    Name = g.Name
                }).ToList();
            return groupList;
        }

        public List<ClientData.WebsiteUsersAndLogins.UserGroup> GetSharedSelectedGroups(int dashboardId)
        {
            // Returns one group per link row for the dashboard. Link rows pointing at a missing
            // group are dropped by the inner join.
            List<ClientData.WebsiteUsersAndLogins.UserGroup> groupList = (from d in Gateway.tblDashboardGroups
                join g in Gateway.tblUserGroups on d.lGroupID equals g.ID
                select new { d, g })
                .Where(du => du.d.lDashboardID == dashboardId)
                .Select(du => new ClientData.WebsiteUsersAndLogins.UserGroup { ID = du.g.ID, Name = du.g.Name }).ToList();

            return groupList;
        }
    }
}
