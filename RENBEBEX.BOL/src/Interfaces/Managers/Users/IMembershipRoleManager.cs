/*
 * Adds a GatewayUser to a role, or removes one from it, with the role given by its name string.
 */
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Managers.Users
{
	public interface IMembershipRoleManager
	{
		void AddToRole(GatewayUser user, string role);
		void RemoveFromRole(GatewayUser user, string role);
	}
}
