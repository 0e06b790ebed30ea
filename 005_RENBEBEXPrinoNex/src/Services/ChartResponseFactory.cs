using RENBEBEX.BOL.Domain.Charting;
using RENBEBEX.BOL.Domain.Enums.Graphing;
using RENBEBEX.PrinoNex.Interfaces.Services;
using RENBEBEX.PrinoNex.Models.Api.Response.Charting;

namespace RENBEBEX.PrinoNex.Services
{
    public class ChartResponseFactory : IChartResponseFactory
    {
        public BaseChartResponse ConvertResponse(BaseChartData baseChartData)
        {
            switch (baseChartData.GraphType)
            {
                case GraphType.StackedBar:
                case GraphType.Summary:
                    return new GenerateSummaryChartResponse(baseChartData as SummaryChartData);
                case GraphType.Line:
                    return new GenerateLineChartResponse(baseChartData as LineChartData);
                case GraphType.WindRose:
                    return new GenerateWindRoseChartResponse(baseChartData as WindRoseChartData);
                case GraphType.Combination:
                    return new GenerateComboChartResponse(baseChartData as ComboChartData);
                default:
                    throw new NotSupportedException();
            }
        }
    }
}
