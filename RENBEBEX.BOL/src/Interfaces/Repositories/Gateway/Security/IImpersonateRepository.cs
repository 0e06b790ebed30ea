/*
 * Declares starting impersonation of a user, which returns an int, and stopping by an int
 * impersonateUserId. It also declares a synchronous check of whether a user is impersonated.
 */
namespace RENBEBEX.BOL.Interfaces.Repositories.Gateway.Security
{
    public interface IImpersonateRepository
    {
        Task<int> StartImpersonatingUserAsync(Guid userId);
        Task StopImpersonatingUserAsync(int impersonateUserId);
        bool IsUserBeingImpersonated(Guid userId);
    }
}
