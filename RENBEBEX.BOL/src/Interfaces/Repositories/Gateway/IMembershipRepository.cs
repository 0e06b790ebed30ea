/*
 * Renames a membership user from one username to another, and deletes a user by Guid
 * asynchronously.
 */
using System;
using System.Threading.Tasks;
using System.Web.Security;

namespace RENBEBEX.BOL.Interfaces.Repositories.Gateway
{
	public interface IMembershipRepository
	{
		void ChangeUsername(string oldUsername, string newUsername);

		Task DeleteUserAsync(Guid userid);
	}
}
