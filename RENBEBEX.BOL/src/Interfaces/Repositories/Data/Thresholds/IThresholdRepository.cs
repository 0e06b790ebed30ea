/*
 * Contract for thresholds: lookup, save, soft delete and restore, breach checks, associations and
 * audit history.
 */
using RENBEBEX.BOL.Domain.Audits;
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Domain.Thresholds;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Thresholds;

public interface IThresholdRepository
{
	/// <summary>
	/// Takes only the threshold id and returns no result.
	/// </summary>
	Task ConvertToComplexAsync(int thresholdId);
	Task CheckBatchForBreachesAsync(int batchId);
	Task<IEnumerable<Threshold>> GetAllAsync();
	Task<Threshold?> GetByIdAsync(int id);
	Task<Threshold?> GetByNameAsync(string name);
	/// <summary>
	/// Deleted thresholds come back as id-name pairs filtered by principalities; RestoreAsync takes
	/// one of these ids.
	/// </summary>
	Task<IEnumerable<KeyValuePair<int, string>>> GetDeletedAsync(UserPrincipalities userPrincipalities);
	/// <summary>
	/// Returns an int from the save.
	/// </summary>
	Task<int> SaveAsync(UserPrincipalities userPrincipalities, Threshold threshold);
	Task DeleteAsync(UserPrincipalities userPrincipalities, int thresholdId);
	Task RestoreAsync(UserPrincipalities userPrincipalities, int thresholdId);
	Task<IEnumerable<AssociatedObject>> GetAssociationsAsync(int thresholdId);
	Task CheckForBreachesAsync(int thresholdId);
	Task<IEnumerable<AuditHistory>> GetHistoryAsync(int thresholdId);
}
