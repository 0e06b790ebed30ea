/*
 * Contract for threshold folders: listing them filtered by user principalities, saving, deleting,
 * and adding or removing thresholds.
 */
using RENBEBEX.BOL.Domain.Thresholds;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Thresholds;

public interface IThresholdFolderRepository
{
	/// <summary>
	/// Returns only id-name pairs, while GetActiveAsync returns full folder objects.
	/// </summary>
	Task<IEnumerable<KeyValuePair<int, string>>> GetAllAsync(UserPrincipalities userPrincipalities);
	Task<IEnumerable<ThresholdFolder>> GetActiveAsync(UserPrincipalities userPrincipalities);
	Task<ThresholdFolder?> GetAsync(int folderId, UserPrincipalities userPrincipalities);
	Task<int> SaveAsync(ThresholdFolder thresholdFolder);
	Task AddToFolderAsync(int folderId, int thresholdId);
	Task RemoveFromFolderAsync(int folderId, int thresholdId);
	Task DeleteAsync(int folderId);
	/// <summary>
	/// Unlike GetAsync, this lookup takes no principalities.
	/// </summary>
	Task<ThresholdFolder?> GetByNameAsync(string name);
	Task<IEnumerable<KeyValuePair<int, string>>> GetForThresholdAsync(int thresholdId);
}
