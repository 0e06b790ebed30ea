/*
 * Manages factors and their grids: the factor record has add, get, update, delete and restore
 * calls, while its grid is read and saved by separate calls.
 */
using RENBEBEX.BOL.Domain.Calculations;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Managers.Calculations;

public interface IFactorManager
{
    Task<int> AddAsync(Factor factor, UserPrincipalities userPrincipalities);
    Task DeleteAsync(int factorId, UserPrincipalities userPrincipalities);
    Task<Factor> GetAsync(int factorId);
    Task<FactorGrid> GetGridAsync(int factorId);
    Task RestoreAsync(int factorId, UserPrincipalities userPrincipalities);
    Task UpdateAsync(Factor factor, UserPrincipalities userPrincipalities);
    /// <summary>
    /// Unlike the factor writes, saving the grid takes no user principalities.
    /// </summary>
    Task UpdateGridAsync(FactorGrid grid);
}
