/*
 * Declares async lookup of one data-table cell by table id and CellPosition.
 */
using RENBEBEX.BOL.Domain.DataTable;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data
{
    public interface IBatchDataTableRepository
    {
        Task<DataTableCell> GetCellAsync(int dataTableId, CellPosition location);
    }
}
