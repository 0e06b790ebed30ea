/*
 * Copies a SeriesDetail's label and color; the lower-case property names match the source members
 * and are kept as they stand.
 */
using RENBEBEX.BOL.ClientData.Dashboards.GraphWidget;

namespace RENBEBEX.PrinoNex.Models.Responses.Charting
{
    public class JQPlotSeriesResponse
    {
        public JQPlotSeriesResponse(SeriesDetail seriesDetail)
        {
            this.label = seriesDetail.label;
            this.color = seriesDetail.color;
        }

        public string label { get; set; } = default!;

        public string color { get; set; } = default!;
    }
}
