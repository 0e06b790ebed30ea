/*
 * Defines the calculation operations that the general and predefined calculation managers both
 * extend: add, get, update, delete, restore and a lookup by name.
 */
using RENBEBEX.BOL.ClientData;
using RENBEBEX.BOL.Domain.Calculations;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Managers.Calculations
{
    public interface IBaseCalculationManager
    {
        Task<int> AddAsync(Calculation calculation, UserPrincipalities userPrincipalities);
        Task<Calculation> GetAsync(int calculationId);
        Task UpdateAsync(Calculation calculation, UserPrincipalities userPrincipalities);
        Task DeleteAsync(int calculationId, UserPrincipalities userPrincipalities);
        Task RestoreAsync(int calculationId, UserPrincipalities userPrincipalities);
        /// <summary>
        /// The result is nullable, so a name with no match can come back as null.
        /// </summary>
        Task<DuplicateEntity?> GetByNameAsync(string name);
    }
}
