/*
 * Reads polar chart rows as object collections from startRow, limited by maxRows, with no paged
 * form.
 */
using RENBEBEX.BOL.Domain.Charting;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Managers.Charting.PolarCharts;

public interface IPolarListManager
{
    Task<IEnumerable<ICollection<object>>> GetDataAsync(ChartSettings settings, int selectionId, int startRow, int maxRows);
}
