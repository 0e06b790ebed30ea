/*
 * Stores named constants: add, update, and get by id, by name or all. This contract has no delete
 * or restore.
 */
using RENBEBEX.BOL.Domain.Calculations;
using RENBEBEX.BOL.Domain.Users;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations
{
    public interface IConstantRepository
    {
        Task<int> AddAsync(Constant constant, UserPrincipalities userPrincipalities);

        Task<IEnumerable<Constant>> GetAllAsync();

        Task<Constant> GetAsync(int constantId);

        /// <summary>
        /// Returns a Constant rather than a DuplicateEntity, unlike the name lookups of the other
        /// calculation repositories.
        /// </summary>
        Task<Constant> GetByNameAsync(string name);

        Task UpdateAsync(Constant constant, UserPrincipalities userPrincipalities);
    }
}
