/*
 * Serves chart data for each chart settings type: points for drawing, raw rows through
 * GetDataAsync overloads, and sortable paged data lists for line, scatter and wind rose charts.
 * The overload is chosen by the settings type. The raw-row overloads share selectionId, startRow
 * and maxRows, and the paged lists share pageNumber, pageSize, sortColumn and sortDirection.
 */
using RENBEBEX.BOL.Domain;
using RENBEBEX.BOL.Domain.Charting;
using RENBEBEX.BOL.Domain.Data;
using RENBEBEX.BOL.Domain.Graphing;
using System.Collections.Generic;
using System.Threading.Tasks;
using WindRoseChartSettings = RENBEBEX.BOL.Domain.Charting.WindRoseChartSettings;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Charting
{
    public interface IChartingDataRepository
    {
        /// <summary>
        /// Each row comes back as an untyped ICollection of column values; startRow and maxRows
        /// limit which rows are returned.
        /// </summary>
        Task<IEnumerable<ICollection<object>>> GetDataAsync(LineChartSettings settings, int selectionId, int startRow, int maxRows);

        Task<PagedResult<DataListItem>> GetDataListPageAsync(LineChartSettings settings, int pageNumber, int pageSize, string sortColumn, string sortDirection);

        Task<IEnumerable<ICollection<object>>> GetDataAsync(PolarChartSettings settings, int selectionId, int startRow, int maxRows);

        Task<IEnumerable<PointData>> GetLineDataAsync(LineChartSettings settings);

        /// <summary>
        /// Takes the same LineChartSettings as GetLineDataAsync but returns summarised points.
        /// </summary>
        Task<IEnumerable<PointData>> GetSummarisedLineDataAsync(LineChartSettings settings);

        Task<IEnumerable<SeasonalDataPoint>> GetSeasonalDataAsync(SeasonalChartSettings settings);

        Task<IEnumerable<CrossSectionDataPoint>> GetCrossSectionDataAsync(CrossSectionChartSettings settings);

        Task<IEnumerable<ICollection<object>>> GetDataAsync(CrossSectionChartSettings settings, int selectionId, int startRow, int maxRows);

        Task<IEnumerable<ScatterDataPoint>> GetScatterDataAsync(ScatterChartSettings settings);

        Task<PagedResult<DataListItem>> GetScatterDataListPageAsync(ScatterChartSettings settings, int pageNumber, int pageSize, string sortColumn, string sortDirection);

        Task<IEnumerable<ICollection<object>>> GetDataAsync(ScatterChartSettings settings, int selectionId, int startRow, int maxRows);

        Task<IEnumerable<PolarDataPoint>> GetPolarDataAsync(PolarChartSettings settings);

        Task<IEnumerable<SummaryChartDataPoint>> GetSummaryDataAsync(SummaryChartSettings settings);

        /// <summary>
        /// Same settings type as GetSummaryDataAsync, with the points laid out as a time series.
        /// </summary>
        Task<IEnumerable<SummaryChartDataPoint>> GetTimeSeriesSummaryDataAsync(SummaryChartSettings settings);

        Task<IEnumerable<ICollection<object>>> GetDataAsync(SeasonalChartSettings settings, int selectionId, int startRow, int maxRows);

        /// <summary>
        /// One point per wind speed band, each with its series data string.
        /// </summary>
        Task<IEnumerable<WindRoseDataPoint>> GetWindRoseDataAsync(WindRoseChartSettings settings);

        Task<PagedResult<DataListItem>> GetWindRoseDataListPageAsync(WindRoseChartSettings settings, int pageNumber, int pageSize, string sortColumn, string sortDirection);
    }
}
