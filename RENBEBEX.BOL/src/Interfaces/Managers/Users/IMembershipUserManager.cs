/*
 * Wraps ASP.NET membership for listing and maintaining users: filtered user collections, lookup by
 * name or Guid, creation from UserDetails, updates, deletion, password generation and checks on
 * whether any users exist or one is blocked.
 */
using RENBEBEX.BOL.Domain.Users;
using System;
using System.Threading.Tasks;
using System.Web.Security;

namespace RENBEBEX.BOL.Interfaces.Managers.Users
{
	public interface IMembershipUserManager
	{
		MembershipUserCollection GetAllUsers();
		MembershipUserCollection GetAllUsersExcludingDesktopOnlyUsers();
		MembershipUserCollection GetNamedUsers();
		/// <summary>
		/// Overload of GetNamedUsers with a flag to include users who are not approved.
		/// </summary>
		MembershipUserCollection GetNamedUsers(bool includeNonApproved);
		MembershipUserCollection GetInactive();
		MembershipUserCollection GetInactiveUsersExcludingDesktopOnlyUsers();
		MembershipUserCollection GetAllUsersWhoOriginallyCameFromDesktop();
		MembershipUserCollection GetActiveUsersExcludingDesktopOnlyUsers();
		Guid GetCurrentUserGuid();
		string GeneratePassword();
		MembershipUser GetUser(string username);
		MembershipUser GetUser(Guid id);
		/// <summary>
		/// Delete is the only asynchronous member, so callers must await the returned Task to know
		/// it has finished.
		/// </summary>
		Task Delete(Guid userId);
		MembershipUser CreateUser(UserDetails user);
		void UpdateUser(MembershipUser membershipUser);
		bool UsersExist();
		bool IsUserBlocked(MembershipUser membershipUser);
	}
}
