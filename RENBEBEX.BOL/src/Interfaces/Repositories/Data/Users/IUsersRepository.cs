/*
 * Contract for database users: lookups, creation, restore, deletion, selection handling, last
 * login and audit history.
 */
using RENBEBEX.BOL.Domain.Audits;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.DAL.Enums;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Users;

public interface IUsersRepository
{
	/// <summary>
	/// transferTo may be null, while transferId is required.
	/// </summary>
	Task DeleteUserAsync(
		string userName,
		Guid userId,
		string? transferTo,
		Guid transferId,
		bool deleteAssociations);

	Task<DatabaseUser?> GetActiveByIdAsync(int id);

	Task<IEnumerable<DatabaseUser>> GetAllUsersAsync();

	/// <summary>
	/// Overload keyed by UpdateUserId; the int overload below looks up by numeric id.
	/// </summary>
	Task<DatabaseUser?> GetByIdAsync(UpdateUserId id);

	Task<DatabaseUser?> GetByIdAsync(int id);

	/// <summary>
	/// Returns a plain int, not a nullable value, for the name.
	/// </summary>
	Task<int> GetUserIdAsync(string userName);

	Task<DatabaseUser?> GetUserByNameAsync(string userName);

	Task<int> GetTemporarySelectionIdAsync(int userId);

	Task UpdateUserAsync(DatabaseUser user);

	Task UpdateWebCurrentSelectionAsync(UpdateUserId userId, int selectionId);

	/// <summary>
	/// Returns a nullable int.
	/// </summary>
	Task<int?> RestoreUserAsync(string userName);

	Task<int> CreateUserAsync(string userName);

	/// <summary>
	/// Takes both the user id and the user name.
	/// </summary>
	Task<int> CreateCurrentSelectionAsync(int userId, string userName);

	Task<bool> ValidateCurrentSelectionAsync(int userId, int selectionId);

	/// <summary>
	/// Returns null when nothing is found.
	/// </summary>
	Task<int?> FindCurrentSelectionAsync(int userId);

	Task UpdateLastLoginAsync(UpdateUserId updateUserId);

	Task<IEnumerable<AuditHistory>> GetHistoryAsync(int userId, Guid gatewayUserId);
}
