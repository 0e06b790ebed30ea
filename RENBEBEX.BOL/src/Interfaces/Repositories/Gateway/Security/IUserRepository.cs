/*
 * Asynchronously lists the gateway users who belong to the role with the given Guid.
 */
using RENBEBEX.BOL.Domain.Users;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Gateway.Security
{
	public interface IUserRepository
	{
		Task<IEnumerable<GatewayUser>> GetUsersInRoleAsync(Guid roleId);
	}
}
