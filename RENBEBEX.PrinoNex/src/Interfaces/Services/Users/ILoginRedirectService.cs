/*
 * Resolves a redirect string from a return URL and the user's principalities.
 */
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.PrinoNex.Interfaces.Services.Users;

public interface ILoginRedirectService
{
    string ResolveRedirection(string returnUrl, UserPrincipalities userPrincipalities);
}
