/*
 * Manages translation grids: the grid itself is added, read, updated, deleted and restored with
 * the user's principalities, while grid data is read and replaced per grid and object id.
 */
using RENBEBEX.BOL.Domain.Calculations;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Managers.Calculations
{
    public interface ITranslationGridManager
    {
        Task<int> AddAsync(TranslationGrid translationGrid, UserPrincipalities userPrincipalities);
        Task<TranslationGrid> GetAsync(int translationGridId);
        /// <summary>
        /// Data is keyed by both grid id and object id, so one grid holds a separate data set for
        /// each object.
        /// </summary>
        Task<IEnumerable<TranslationGridData>> GetDataAsync(int translationGridId, int objectId);
        Task UpdateAsync(TranslationGrid translationGrid, UserPrincipalities userPrincipalities);
        /// <summary>
        /// Unlike the grid writes, saving data takes no user principalities.
        /// </summary>
        Task UpdateDataAsync(int translationGridId, int objectId, IEnumerable<TranslationGridData> gridData);
        Task DeleteAsync(int calculationId, UserPrincipalities userPrincipalities);
        Task RestoreAsync(int calculationId, UserPrincipalities userPrincipalities);
    }
}
