/*
 * Declares resolution of a redirect target from a return URL and user principalities.
 */
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.PrinoNex.Interfaces.Services
{
	public interface ILoginRedirectService
	{
        string ResolveRedirection(string returnUrl, UserPrincipalities userPrincipalities);
    }
}
