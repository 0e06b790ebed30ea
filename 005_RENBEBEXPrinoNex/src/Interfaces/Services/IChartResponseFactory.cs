using RENBEBEX.BOL.Domain.Charting;
using RENBEBEX.PrinoNex.Models.Api.Response.Charting;

namespace RENBEBEX.PrinoNex.Interfaces.Services {
    public interface IChartResponseFactory {
        /// <summary>
        /// Turns chart data into its response type.
        /// </summary>
        BaseChartResponse ConvertResponse(BaseChartData baseChartData);
    }
}
