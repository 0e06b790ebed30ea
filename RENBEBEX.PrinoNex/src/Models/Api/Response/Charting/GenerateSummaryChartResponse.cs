/*
 * Builds a summary chart response from summary chart data: series labels and colours, data as
 * strings, decimal places, series type and whether bars stack. JQPlotSeriesResponse copies the
 * label and colour of one series detail, and its lowercase property names are the same as those of
 * the series detail.
 */
using RENBEBEX.BOL.ClientData.Dashboards.GraphWidget;
using RENBEBEX.BOL.Domain.Charting;
using System.Collections.Generic;
using System.Linq;

namespace RENBEBEX.PrinoNex.Models.Api.Response.Charting
{
    public class GenerateSummaryChartResponse : BaseChartResponse
    {
        public GenerateSummaryChartResponse(SummaryChartData summaryChartData) : base(summaryChartData)
        {
            // HasData looks only at the series details and ignores the data strings, so a chart
            // that has series but no data strings still reports true.
            HasData = summaryChartData.SeriesDetails.Any();
            SeriesDetails = new List<JQPlotSeriesResponse>(summaryChartData.SeriesDetails.Select(x => new JQPlotSeriesResponse(x)));
            // Data is copied into a new list, so adding to or removing from the source list later
            // does not change this response.
            Data = new List<string>(summaryChartData.Data);
            DecimalPlaces = summaryChartData.DecimalPlaces;
            SeriesType = summaryChartData.SeriesType;
            StackBars = summaryChartData.StackBars;
        }

        public ICollection<JQPlotSeriesResponse> SeriesDetails { get; private set; }
        public ICollection<string> Data { get; private set; }
        public int DecimalPlaces { get; set; }
        public string SeriesType { get; set; }
        public bool StackBars { get; set; }
    }

    public class JQPlotSeriesResponse
    {
        /// <summary>
        /// Copies only the label and the colour; any other fields of the series detail are not
        /// carried over.
        /// </summary>
        public JQPlotSeriesResponse(SeriesDetail seriesDetail)
        {
            label = seriesDetail.label;
            color = seriesDetail.color;
        }

        public string label { get; set; }
        public string color { get; set; }
    }
}
