/*
 * Builds chart data for a settings object by handing it to the manager that matches its graph
 * type. It then stamps the selection and database ids on the result and attaches the title that
 * the same manager produces from that result.
 */
using RENBEBEX.BOL.Domain.Charting;
using RENBEBEX.BOL.Interfaces.Managers.Charting;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Managers.Charting
{
    public class ChartGenerator : IChartGenerator
    {
        private readonly IChartManagerFactory _chartManagerFactory;

        public ChartGenerator(IChartManagerFactory chartManagerFactory)
        {
            _chartManagerFactory = chartManagerFactory;
        }

        public async Task<BaseChartData> GenerateChartAsync(ChartSettings chartSettings)
        {
            // Throws NotImplementedException for graph types the factory has no manager for.
            var chartManager = _chartManagerFactory.GetManager(chartSettings.GraphType);

            var result = await chartManager.GenerateChartDataAsync(chartSettings).ConfigureAwait(false);

            // A manager that makes no data gives a null result, which is returned as it is.
            if (result is not null)
            {
                result.SelectionId = chartSettings.SelectionId;
                result.DatabaseId = chartSettings.DatabaseId;

                // The title call receives the finished result, so it can only run after the data
                // call.
                var title = await chartManager.GenerateChartTitleAsync(chartSettings, result).ConfigureAwait(false);

                if (title is not null)
                {
                    result.PlotTitle = title.Title;
                    result.PlotTitlePostFix = title.PostFix;
                }
            }

            return result;
        }
    }
}
