/*
 * Declares adding, reading, listing, updating and name-checking units. Writes take
 * UserPrincipalities, and AddAsync returns an int.
 */
using RENBEBEX.BOL.ClientData;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Domain.Variables;

namespace RENBEBEX.BOL.Interfaces.Managers.Variables
{
    public interface IUnitManager
    {
        Task<int> AddAsync(Unit unit, UserPrincipalities userPrincipalities);

        Task<Unit> GetAsync(int unitId);

        Task<IEnumerable<KeyValuePair<int, string>>> GetAllAsync();

        Task UpdateAsync(Unit unit, UserPrincipalities userPrincipalities);

        /// <summary>
        /// The name check takes the unit id alongside the name and returns a DuplicateEntity.
        /// </summary>
        Task<DuplicateEntity> ValidateNameAsync(string name, int unitId);
    }
}
