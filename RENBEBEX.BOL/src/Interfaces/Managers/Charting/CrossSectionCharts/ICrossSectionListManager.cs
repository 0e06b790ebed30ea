/*
 * Reads cross-section chart rows as object collections from startRow, limited by maxRows; it does
 * not extend IListManager.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Charting;

namespace RENBEBEX.BOL.Interfaces.Managers.Charting.CrossSectionCharts;

public interface ICrossSectionListManager
{
    Task<IEnumerable<ICollection<object>>> GetDataAsync(ChartSettings settings, int selectionId, int startRow, int maxRows);
}
