/*
 * Contract for asynchronously loading the columns of one table builder.
 */
using RENBEBEX.BOL.Domain.TableBuilders;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.TableBuilders;

public interface ITableBuilderColumnRepository
{
	Task<IEnumerable<TableBuilderColumn>> GetForAsync(int tableBuilderId);
}
