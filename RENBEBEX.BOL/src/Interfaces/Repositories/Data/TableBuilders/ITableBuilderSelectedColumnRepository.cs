/*
 * Contract for a table builder's selected columns and their order and sort flags, each addressed
 * by builder id and column id.
 */
using RENBEBEX.BOL.Domain.TableBuilders;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.TableBuilders;

public interface ITableBuilderSelectedColumnRepository
{
	Task<IEnumerable<TableBuilderSelectedColumn>> GetForAsync(int tableBuilderId, int objectId);
	/// <summary>
	/// This overload takes no object id and returns ordered columns.
	/// </summary>
	Task<IEnumerable<TableBuilderOrderedColumn>> GetForAsync(int tableBuilderId);
	Task AddAsync(int tableBuilderId, int columnId, int order, bool isPrimaryOrder, bool orderDescending);
	Task UpdateAsync(int tableBuilderId, int columnId, int order, bool isPrimaryOrder, bool orderDescending);
	Task RemoveAsync(int tableBuilderId, int columnId);
}
