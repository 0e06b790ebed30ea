/*
 * Wraps chart data in the response type that matches its GraphType, so callers get the right
 * response through the BaseChartResponse base type.
 */
using RENBEBEX.BOL.Domain.Charting;
using RENBEBEX.BOL.Domain.Enums.Graphing;
using RENBEBEX.PrinoNex.Interfaces.Services;
using RENBEBEX.PrinoNex.Models.Responses.Charting;
using GenerateWindRoseChartResponse = RENBEBEX.PrinoNex.Models.Api.Response.Charting.GenerateWindRoseChartResponse;

namespace RENBEBEX.PrinoNex.Services
{
    public class ChartResponseFactory : IChartResponseFactory
    {
        public BaseChartResponse ConvertResponse(BaseChartData baseChartData)
        {
            switch (baseChartData.GraphType)
            {
                // Bar and pie charts both carry summary data and share one response type.
                case GraphType.Bar:
                case GraphType.Pie:
                    // Each branch casts with as, so if the data's runtime type does not match its
                    // GraphType, the response constructor receives null instead of the cast
                    // throwing.
                    return new GenerateSummaryChartResponse(baseChartData as SummaryChartData);
                case GraphType.Line:
                    return new GenerateLineChartResponse(baseChartData as LineChartData);
                // This response type comes from the Api.Response namespace through the alias
                // above, unlike the other branches.
                case GraphType.WindRose:
                    return new GenerateWindRoseChartResponse(baseChartData as WindRoseChartData);
                case GraphType.Combo:
                    return new GenerateComboChartResponse(baseChartData as ComboChartData);
                case GraphType.Polar:
                    return new GeneratePolarChartResponse(baseChartData as PolarChartData);
                case GraphType.Scatter:
                    return new GenerateScatterChartResponse(baseChartData as ScatterChartData);
                case GraphType.Seasonal:
                    return new GenerateSeasonalChartResponse(baseChartData as SeasonalChartData);
                case GraphType.CrossSection:
                    return new GenerateCrossSectionChartResponse(baseChartData as CrossSectionChartData);
                // Any other GraphType value throws NotSupportedException.
                default:
                    throw new NotSupportedException();
            }
        }
    }
}
