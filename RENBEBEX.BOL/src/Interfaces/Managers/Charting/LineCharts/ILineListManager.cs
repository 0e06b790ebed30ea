/*
 * Gives line charts both the inherited paged list read and a raw read of rows as object
 * collections from startRow, limited by maxRows.
 */
using RENBEBEX.BOL.Domain.Charting;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Managers.Charting.LineCharts;

public interface ILineListManager : IListManager
{
    Task<IEnumerable<ICollection<object>>> GetDataAsync(ChartSettings settings, int selectionId, int startRow, int maxRows);
}
