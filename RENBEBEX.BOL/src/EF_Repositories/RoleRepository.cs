/*
 * Reads ASP.NET membership roles from the gateway context that the base repository supplies.
 * Lookups by ID and by name are limited to the current application ID. The other methods return
 * all roles, either as a query or as a list of simple Role objects.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.List_Classes;
using RENBEBEX.DAL.Gateway;

namespace RENBEBEX.BOL.EF_Repositories
{
    public class RoleRepository : BaseGatewayRepository, IRoleRepository
    {
        public RoleRepository()
        {
        }

        public RoleRepository(GatewayContext pGateway) : base(pGateway)
        {
        }

        public aspnet_Roles GetRole(Guid id)
        {
            var appID = GetApplicationID();
            // Single throws unless exactly one role with this ID exists in the current
            // application.
            return Gateway.aspnet_Roles.Where(r => r.RoleId == id && r.aspnet_Applications.ApplicationId == appID).Single();
        }

        public aspnet_Roles GetRole(string roleName)
        {
            var appID = GetApplicationID();
            
            // Lower-casing both sides makes "Admin" and "admin" match, and no match yields null.
            // Permissions are eager-loaded so the caller can read them from the returned role.
            return Gateway.aspnet_Roles.Include(x=>x.tblPermissions).FirstOrDefault(r => r.ApplicationId == appID && r.RoleName.ToLower() == roleName.ToLower());
        }

        public IEnumerable<aspnet_Roles> GetRolesForUser(Guid userId)
        {
            // Only users with a membership row contribute, and their roles are flattened into one
            // sequence. The query runs only when the caller enumerates it.
            return Gateway.aspnet_Users.Where(x => x.UserId == userId && x.aspnet_Membership != null).SelectMany(x => x.aspnet_Roles);
        }

        public IEnumerable<Role> GetAllRoles()
        {
            return Gateway.aspnet_Roles.Select(role => new Role { ID = role.RoleId, Name = role.RoleName, Description = role.Description }).ToList();
        }

        public IQueryable<aspnet_Roles> GetActive()
        {
            // Returns every role as an unexecuted query, so callers' extra filters run in the
            // database.
            return Gateway.aspnet_Roles;
        }
    }
}
