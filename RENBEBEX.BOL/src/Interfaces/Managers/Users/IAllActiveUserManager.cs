/*
 * Returns the active users as an ASP.NET MembershipUserCollection.
 */
using System.Web.Security;

namespace RENBEBEX.BOL.Interfaces.Managers.Users
{
	public interface IAllActiveUserManager
	{
		MembershipUserCollection GetActiveUsers();
	}
}
