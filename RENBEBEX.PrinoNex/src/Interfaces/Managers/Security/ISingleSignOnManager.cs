/*
 * Signs users in and out by id, signs out or checks sign-in state from principalities, and checks
 * whether a username exists, all asynchronously.
 */
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.PrinoNex.Interfaces.Managers.Security;

public interface ISingleSignOnManager
{
    Task SignInAsync(Guid userId);
    Task SignOutAsync(Guid userId);
    Task SignOutAsync(UserPrincipalities userPrincipalities);
    Task<bool> IsSignedInAsync(UserPrincipalities userPrincipalities);
    Task<bool> DoesUserExistAsync(string username);
}
