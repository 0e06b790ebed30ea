/*
 * Declares saving an errored e-mail string and checking a unique id for earlier errors.
 */
namespace RENBEBEX.BOL.Interfaces.Repositories.Gateway.Emails
{
    public interface IIncomingEmailErrorRepository
    {
        Task<int> SaveAsync(string email);
        Task<bool> PreviouslyErroredAsync(string uniqueId);
    }
}
