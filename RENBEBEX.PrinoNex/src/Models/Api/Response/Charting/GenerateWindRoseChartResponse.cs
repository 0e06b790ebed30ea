/*
 * Builds a wind rose chart response with series labels and colours, data strings and decimal
 * places. It uses JQPlotSeriesResponse in the same way as the summary chart, but has no series
 * type and no bar stacking.
 */
using RENBEBEX.BOL.ClientData.Dashboards.GraphWidget;
using RENBEBEX.BOL.Domain.Charting;
using RENBEBEX.PrinoNex.Models.Responses.Charting;
using System.Collections.Generic;
using System.Linq;

namespace RENBEBEX.PrinoNex.Models.Api.Response.Charting
{
    public class GenerateWindRoseChartResponse : BaseChartResponse
    {
        public GenerateWindRoseChartResponse(WindRoseChartData windRoseChartData) : base(windRoseChartData)
        {
            // As in the summary chart, HasData is true when there is at least one series detail,
            // whatever Data holds.
            HasData = windRoseChartData.SeriesDetails.Any();
            SeriesDetails = new List<JQPlotSeriesResponse>(windRoseChartData.SeriesDetails.Select(x => new JQPlotSeriesResponse(x)));
            // Data is copied into a new list, so later changes to the source list do not reach
            // this response.
            Data = new List<string>(windRoseChartData.Data);
            DecimalPlaces = windRoseChartData.DecimalPlaces;
        }

        public ICollection<JQPlotSeriesResponse> SeriesDetails { get; private set; }
        public ICollection<string> Data { get; private set; }
        public int DecimalPlaces { get; set; }
    }
}
