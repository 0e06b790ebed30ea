using RENBEBEX.DAL.Gateway.Interfaces;
using System;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces
{
    public interface IImpersonateRepository
    {
        /// <summary>
        /// Retrieves the behalf of data the administrator needs to impersonate a user account.
        /// </summary>
        /// <param name="userId">The user administrator is impersonating/working behalf of.</param>
        /// <returns>Returns the row number for the impersonation entry.</returns>
        Task<int> StartImpersonatingUserAsync(Guid userId);

        /// <summary>
        /// Stop impersonating a user.
        /// </summary>
        /// <param name="impersonateUserId">The number row to the impersonation entry.</param>
        Task StopImpersonatingUserAsync(int impersonateUserId);

        /// <summary>
        /// Checks the given user principals identification as to whether the administrator is working beahlf of the user.
        /// </summary>
        /// <param name="userId">The user administrator is working behalf of.</param>
        bool IsUserBeingImpersonated(Guid userId);
    }

}
