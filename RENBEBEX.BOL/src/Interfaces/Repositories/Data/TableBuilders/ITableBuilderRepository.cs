/*
 * Contract for listing, reading, querying, creating, updating and deleting table builders, scoped
 * by object type and the caller's principalities.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.TableBuilders;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.TableBuilders;

public interface ITableBuilderRepository
{
	Task<IEnumerable<TableBuilderGrouping>> GetAllAsync(ObjectType objectType, UserPrincipalities userPrincipalities, bool showInterim);
	Task<IEnumerable<TableBuilderGrouping>> GetDrillDownsAsync(ObjectType objectType, UserPrincipalities userPrincipalities);
	Task<TableBuilder> GetAsync(int id);

	/// <summary>
	/// Rows come back as untyped object collections; startRow and maxRows page them, and both table
	/// ids are optional.
	/// </summary>
	Task<IEnumerable<ICollection<object>>> GetDataAsync(
					TableBuilder builder, long objectId, long startRow, long maxRows, int? summaryTableId, int? interimTableId);

	Task<TableBuilder?> GetByNameAsync(ObjectType objectType, string name);
	/// <summary>
	/// cloneTableBuilderId is a plain int, so every caller must pass a value.
	/// </summary>
	Task<int> AddAsync(UserPrincipalities userPrincipalities, TableBuilder tableBuilder, int cloneTableBuilderId);
	Task<int> UpdateAsync(UserPrincipalities userPrincipalities, TableBuilder tableBuilder);
	Task DeleteAsync(int tableBuilderId);
	/// <summary>
	/// Returns delete errors as a collection, separate from DeleteAsync.
	/// </summary>
	Task<IEnumerable<TableBuilderDeleteError>> ValidateDeleteAsync(int tableBuilderId);
}
