/*
 * Fetches the rows of a summary chart from the charting data repository of the settings' database,
 * choosing between two repository queries by graph type and sub-type.
 */
using RENBEBEX.BOL.Domain.Charting;
using RENBEBEX.BOL.Domain.Enums.Graphing;
using RENBEBEX.BOL.Interfaces.Managers.Charting;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Charting;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Managers.Charting
{
    public class SummaryDataManager : ISummaryDataManager
    {
        private readonly Func<int, IChartingDataRepository> _chartingDataRespositoryFactory;
        public SummaryDataManager(Func<int, IChartingDataRepository> chartingDataRespositoryFactory)
        {
            _chartingDataRespositoryFactory = chartingDataRespositoryFactory;
        }

        public async Task<IEnumerable<SummaryChartDataPoint>> GetDataAsync(
            SummaryChartSettings summarySettings)
        {
            // The repository is created per call for summarySettings.DatabaseId.
            var chartingDataRepo = _chartingDataRespositoryFactory.Invoke(summarySettings.DatabaseId);
            // Bar charts split by sample point or by variable use the time-series summary query.
            // Every other graph type or sub-type uses the plain summary query.
            return summarySettings.GraphType == GraphType.Bar &&
                (summarySettings.GraphSubType == GraphSubType.SamplePoint || summarySettings.GraphSubType == GraphSubType.Variable)
                ? await chartingDataRepo.GetTimeSeriesSummaryDataAsync(summarySettings).ConfigureAwait(false)
                : await chartingDataRepo.GetSummaryDataAsync(summarySettings).ConfigureAwait(false);
        }
    }
}
