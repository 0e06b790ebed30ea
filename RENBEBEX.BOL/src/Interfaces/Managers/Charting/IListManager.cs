/*
 * Reads one page of data list items for a chart, given the page number, page size, sort column and
 * direction.
 */
using RENBEBEX.BOL.Domain;
using RENBEBEX.BOL.Domain.Charting;
using RENBEBEX.BOL.Domain.Data;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Managers.Charting;

public interface IListManager
{
    Task<PagedResult<DataListItem>> GetDataAsync(ChartSettings settings, int page, int size, string direction, string sort);
}
