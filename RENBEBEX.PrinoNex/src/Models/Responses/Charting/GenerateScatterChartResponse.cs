/*
 * Builds a scatter chart response from ScatterChartData: one ScatterSeriesResponse per series, the
 * X and Y names, and optional primary and secondary Y axes.
 */
using RENBEBEX.BOL.Domain.Charting;

namespace RENBEBEX.PrinoNex.Models.Responses.Charting
{
    public class GenerateScatterChartResponse : BaseChartResponse
    {
        public GenerateScatterChartResponse(ScatterChartData scatterChartData) : base(scatterChartData)
        {
            this.Series = new List<ScatterSeriesResponse>(scatterChartData.Data.Select(x => new ScatterSeriesResponse(x)));
            this.XName = scatterChartData.XName;
            this.YName = scatterChartData.YName;
            // HasData is true as soon as one series exists, even if it has no values.
            this.HasData = scatterChartData.Data.Any();

            // Each axis is converted only when present; otherwise the property stays null.
            if (scatterChartData.YAxis is not null)
            {
                this.YAxis = new AxisResponse(scatterChartData.YAxis);
            }

            if (scatterChartData.SecondaryAxis is not null)
            {
                this.SecondaryAxis = new AxisResponse(scatterChartData.SecondaryAxis);
            }

        }

        public ICollection<ScatterSeriesResponse> Series { get; }

        public string XName { get; }

        public string YName { get; }

        public AxisResponse YAxis { get; }

        public AxisResponse SecondaryAxis { get; }
    }
}
