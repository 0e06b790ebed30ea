/*
 * Persists translation grids and their data. Grid metadata has add, update, delete and restore
 * with user principalities. Grid data is stored per pair of translationGridId and objectId and is
 * added, read or removed as a set.
 */
using RENBEBEX.BOL.ClientData;
using RENBEBEX.BOL.Domain.Calculations;
using RENBEBEX.BOL.Domain.Users;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations
{
    public interface ITranslationGridRepository
    {
        Task<int> AddAsync(TranslationGrid translationGrid, UserPrincipalities userPrincipalities);

        /// <summary>
        /// Adds the given rows for one grid and object; RemoveDataAsync clears the same pair.
        /// </summary>
        Task AddDataAsync(int translationGridId, int objectId, IEnumerable<TranslationGridData> gridData);

        Task<IEnumerable<KeyValuePair<int,string>>> GetAllAsync();

        Task<TranslationGrid> GetAsync(int translationGridId);

        Task<IEnumerable<TranslationGridData>> GetDataAsync(int translationGridId, int objectId);

        Task<IEnumerable<KeyValuePair<int, string>>> GetDeletedAsync();

        Task<DuplicateEntity> GetDuplicateByNameAsync(string name);

        Task RemoveDataAsync(int translationGridId, int objectId);

        Task UpdateAsync(TranslationGrid translationGrid, UserPrincipalities userPrincipalities);

        Task RestoreAsync(int translationGridId, UserPrincipalities userPrincipalities);

        Task DeleteAsync(int translationGridId, UserPrincipalities userPrincipalities);
    }
}
