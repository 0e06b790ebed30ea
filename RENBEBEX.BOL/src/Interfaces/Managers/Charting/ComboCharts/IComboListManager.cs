/*
 * Gives combo charts both the inherited paged list read and a raw read of rows as object
 * collections, starting at startRow and limited by maxRows.
 */
using RENBEBEX.BOL.Domain.Charting;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Managers.Charting.ComboCharts
{
    public interface IComboListManager : IListManager
    {
        Task<IEnumerable<ICollection<object>>> GetDataAsync(ChartSettings settings, int selectionId, int startRow, int maxRows);
    }
}
