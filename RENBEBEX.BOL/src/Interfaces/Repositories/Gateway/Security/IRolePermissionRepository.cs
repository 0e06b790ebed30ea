/*
 * Looks up an integer permission level for a role Guid asynchronously.
 */
using System;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Gateway.Security
{
    public interface IRolePermissionRepository
    {
        Task<int> GetPermissionLevelAsync(Guid roleId);
    }
}
