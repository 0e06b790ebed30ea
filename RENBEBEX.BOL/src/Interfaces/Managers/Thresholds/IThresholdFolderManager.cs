/*
 * Declares threshold folder management. Reads list all folders for a user as integer-string pairs
 * or the active folders as full objects, and look up a folder by name. Add, update and delete take
 * the acting UserPrincipalities, and two further members read or update which folder IDs one
 * threshold ID is linked to.
 */
using RENBEBEX.BOL.Domain.Thresholds;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Managers.Thresholds
{
    public interface IThresholdFolderManager
    {
        Task<IEnumerable<KeyValuePair<int, string>>> GetAllAsync(UserPrincipalities userPrincipalities);

        Task<IEnumerable<ThresholdFolder>> GetActiveAsync(UserPrincipalities userPrincipalities);

        Task AddAsync(ThresholdFolder folder, UserPrincipalities userPrincipalities);

        Task UpdateAsync(ThresholdFolder folder, UserPrincipalities userPrincipalities);

        Task DeleteAsync(int folderId, UserPrincipalities userPrincipalities);
        
        Task<ThresholdFolder> GetByNameAsync(string name);
        
        Task<IEnumerable<KeyValuePair<int, string>>> GetForThresholdAsync(int thresholdId);
        
        Task UpdateAssociationsAsync(int thresholdId, IEnumerable<int> folderIds);
    }
}
