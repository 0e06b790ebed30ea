/*
 * Reads ASP.NET role records: aspnet_Roles entities by Guid, by name or for a user, Role list
 * objects for the full list, and an IQueryable of active roles. It is IDisposable, so callers
 * should dispose it.
 */
using RENBEBEX.BOL.List_Classes;
using RENBEBEX.DAL.Gateway;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RENBEBEX.BOL.Interfaces
{
	public interface IRoleRepository : IDisposable
	{
		aspnet_Roles GetRole(Guid id);
		aspnet_Roles GetRole(string roleName);
		IEnumerable<aspnet_Roles> GetRolesForUser(Guid userId);
		IEnumerable<Role> GetAllRoles();
		IQueryable<aspnet_Roles> GetActive();
	}
}
