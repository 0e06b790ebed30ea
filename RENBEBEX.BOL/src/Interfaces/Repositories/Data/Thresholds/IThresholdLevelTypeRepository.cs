/*
 * Contract for threshold level types: create, read, update, delete, name validation, association
 * listing and pre-delete checks.
 */
using RENBEBEX.BOL.ClientData;
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Domain.Objects;
using RENBEBEX.BOL.Domain.Thresholds;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Thresholds;

public interface IThresholdLevelTypeRepository
{
	Task<int> AddAsync(ThresholdLevelType thresholdLevelType);
	Task DeleteAsync(int thresholdLevelTypeId);
	Task<IEnumerable<KeyValuePair<int, string>>> GetAllAsync();
	/// <summary>
	/// Returns full objects, while GetAllAsync returns only id-name pairs.
	/// </summary>
	Task<IEnumerable<ThresholdLevelType>> GetAllDetailedAsync();
	Task<IEnumerable<AssociatedObject>> GetAssociationsAsync(int thresholdLevelTypeId);
	Task<ThresholdLevelType> GetAsync(int thresholdLevelTypeId);
	Task<IEnumerable<ThresholdLevelTypeVariable>> GetForCalculationsAsync();
	Task UpdateAsync(ThresholdLevelType thresholdLevelType, bool renameExistingLevels, UserPrincipalities userPrincipalities);
	/// <summary>
	/// Takes the type's own id along with the name and returns one DuplicateEntity.
	/// </summary>
	Task<DuplicateEntity> ValidateNameAsync(string name, int thresholdLevelTypeId);
	/// <summary>
	/// Returns a collection of DeleteCheckError values, separate from DeleteAsync.
	/// </summary>
	Task<IEnumerable<DeleteCheckError>> CheckDeleteAsync(int thresholdLevelTypeId);
}
