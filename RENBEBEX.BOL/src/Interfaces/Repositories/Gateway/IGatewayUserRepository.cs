/*
 * Gateway user data access. It resolves users, roles and groups given as strings to nullable user
 * Guids, lists all users as an IQueryable, records whether a user came from Active Directory and
 * finds the current database for a username.
 */
using RENBEBEX.BOL.Domain.Users;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Gateway
{
	public interface IGatewayUserRepository
	{
		Task<IEnumerable<Guid?>> GetUsersAsync(string users, string roles, string groups);
		Task<IQueryable<GatewayUser>> GetAllAsync();
		Task AddUserTypeAsync(Guid userId, bool isFromActiveDirectory);

		Task<int?> GetCurrentDatabaseForUsernameAsync(string username);
	}
}
