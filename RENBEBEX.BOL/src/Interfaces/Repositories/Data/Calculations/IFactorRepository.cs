using RENBEBEX.BOL.ClientData;
using RENBEBEX.BOL.Domain.Calculations;
using RENBEBEX.BOL.Domain.Users;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations
{
    /// <summary>
    /// Persists factors with add, update, delete and restore that take the acting user's
    /// UserPrincipalities. It also lists factors as int/string pairs, gets one by id and checks for
    /// a duplicate name.
    /// </summary>
    public interface IFactorRepository
    {
        /// <summary>
        /// Returns the new factor's id as an int.
        /// </summary>
        Task<int> AddAsync(Factor factor, UserPrincipalities userPrincipalities);

        Task DeleteAsync(int factorId, UserPrincipalities userPrincipalities);

        Task<IEnumerable<KeyValuePair<int, string>>> GetAllAsync();

        Task<Factor> GetAsync(int factorId);

        Task<IEnumerable<KeyValuePair<int, string>>> GetDeletedAsync();

        Task<DuplicateEntity> GetDuplicateByNameAsync(string name);

        Task RestoreAsync(int factorId, UserPrincipalities userPrincipalities);
        
        Task UpdateAsync(Factor factor, UserPrincipalities userPrincipalities);
    }
}
