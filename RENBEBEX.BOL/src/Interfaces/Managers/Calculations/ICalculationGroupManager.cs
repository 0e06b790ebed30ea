/*
 * Manages calculation groups through add, get, update, delete and restore calls; every change
 * takes the acting user's principalities.
 */
using RENBEBEX.BOL.Domain.Calculations;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Managers.Calculations;

public interface ICalculationGroupManager
{
    Task<int> AddAsync(CalculationGroup group, UserPrincipalities userPrincipalities);
    Task DeleteAsync(int calculationGroupId, UserPrincipalities userPrincipalities);
    Task<CalculationGroup> GetAsync(int groupId);
    Task RestoreAsync(int calculationGroupId, UserPrincipalities userPrincipalities);
    Task UpdateAsync(CalculationGroup group, UserPrincipalities userPrincipalities);
}
