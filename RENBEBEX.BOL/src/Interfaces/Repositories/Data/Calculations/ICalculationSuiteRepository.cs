/*
 * Persists calculation suites with add, update, delete and restore that take user principalities.
 * It also offers lookups by id and by duplicate name.
 */
using RENBEBEX.BOL.ClientData;
using RENBEBEX.BOL.Domain.Calculations;
using RENBEBEX.BOL.Domain.Users;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations
{
    public interface ICalculationSuiteRepository
    {
        /// <summary>
        /// Returns only int/string pairs; GetAllDetailedAsync returns the full CalculationSuite
        /// objects.
        /// </summary>
        Task<IEnumerable<KeyValuePair<int, string>>> GetAllAsync();

        Task<IEnumerable<KeyValuePair<int, string>>> GetDeletedAsync();

        Task<CalculationSuite> GetAsync(int calculationSuiteId);

        Task<DuplicateEntity> GetDuplicateByNameAsync(string name);

        Task UpdateAsync(CalculationSuite calculationSuite, UserPrincipalities userPrincipalities);
        
        Task<int> AddAsync(CalculationSuite calculationSuite, UserPrincipalities userPrincipalities);

        Task<IEnumerable<CalculationSuite>> GetAllDetailedAsync();

        Task DeleteAsync(int calculationSuiteId, UserPrincipalities userPrincipalities);

        Task RestoreAsync(int calculationSuiteId, UserPrincipalities userPrincipalities);
    }
}
