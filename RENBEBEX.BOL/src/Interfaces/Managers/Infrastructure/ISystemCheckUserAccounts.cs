using RENBEBEX.BOL.Domain.Infrastructure;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Managers.Infrastructure
{
    /// <summary>
    /// Health check that looks for user accounts without a valid login method.
    /// </summary>
    public interface ISystemCheckUserAccounts
    {
        /// <summary>
        /// Checks status of user accounts and password resets
        /// </summary>
        /// <returns>Success if no accounts exist without a valid login method, else Warn or Error if any users exist without a valid login method</returns>
        Task<CheckState> CheckStatusAsync();
    }
}
