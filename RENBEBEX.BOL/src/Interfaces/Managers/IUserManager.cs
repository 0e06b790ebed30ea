/*
 * Lists users as ASP.NET MembershipUser objects through a single enumerable.
 */
using System.Collections.Generic;
using System.Web.Security;

namespace RENBEBEX.BOL.Interfaces.Managers
{
	public interface IUserManager
	{
		IEnumerable<MembershipUser> GetMembershipUsers();
	}
}
