using RENBEBEX.BOL.Domain.Infrastructure;
using System;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Managers.Infrastructure
{
    /// <summary>
    /// A 401 response counts as Success, because it shows the register is reachable and is asking
    /// for authentication. Any other response counts as Fail.
    /// </summary>
    public interface ISystemCheckRegisterAccess
    {
        /// <summary>
        /// Check access to the given register URI using GET request
        /// </summary>
        /// <param name="registerUri"></param>
        /// <returns>if response is 401 Status is Success else Fail</returns>
        Task<CheckState> CheckStatusAsync(Uri registerUri);
    }
}
