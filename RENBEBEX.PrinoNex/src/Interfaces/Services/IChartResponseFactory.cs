/*
 * Declares conversion of chart data into a chart response model.
 */
using RENBEBEX.BOL.Domain.Charting;
using RENBEBEX.PrinoNex.Models.Responses.Charting;

namespace RENBEBEX.PrinoNex.Interfaces.Services {
    public interface IChartResponseFactory {
        BaseChartResponse ConvertResponse(BaseChartData baseChartData);
    }
}
