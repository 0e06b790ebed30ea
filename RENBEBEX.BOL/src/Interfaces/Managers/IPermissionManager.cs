/*
 * Looks up the tblUser record used for web login from a user name string.
 */
using RENBEBEX.DAL;

namespace RENBEBEX.BOL.Interfaces.Managers
{
	public interface IPermissionManager
	{
		tblUser GetUserForWebLogin(string strUser);
	}
}
