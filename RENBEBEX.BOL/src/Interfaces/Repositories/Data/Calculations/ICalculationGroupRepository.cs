/*
 * Persists calculation groups as whole CalculationGroup objects. Every change (add, update,
 * delete, restore) takes the acting user's UserPrincipalities. Reads cover a single group, all
 * groups, deleted groups and a duplicate check by name.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RENBEBEX.BOL.ClientData;
using RENBEBEX.BOL.Domain.Calculations;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations
{
    public interface ICalculationGroupRepository
    {
        Task<int> AddAsync(CalculationGroup group, UserPrincipalities userPrincipalities);

        Task DeleteAsync(int calculationGroupId, UserPrincipalities userPrincipalities);
        
        Task<IEnumerable<CalculationGroup>> GetAllAsync();

        Task<CalculationGroup> GetAsync(int calculationGroupId);

        Task<IEnumerable<CalculationGroup>> GetDeletedAsync();

        /// <summary>
        /// Returns any existing group with this name as a DuplicateEntity.
        /// </summary>
        Task<DuplicateEntity> GetDuplicateByNameAsync(string name);

        Task RestoreAsync(int calculationGroupId, UserPrincipalities userPrincipalities);

        Task UpdateAsync(CalculationGroup group, UserPrincipalities userPrincipalities);
    }
}
