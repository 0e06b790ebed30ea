/*
 * Input for a polar chart. One site, sample point and variable pick the plotted series, and a
 * second set of ids picks the wind direction series. A segment count and a decimal range set the
 * layout, and three flags set matching.
 */
using RENBEBEX.BOL.Domain.Enums.Graphing;

namespace RENBEBEX.PrinoNex.Models.Requests.Charting
{
    public class GeneratePolarChartRequest
    {
        public int Id { get; set;  }

        public GraphSubType GraphSubType {  get; set; }

        public GraphType GraphType { get; set; }

        public int SiteId { get; set; }

        public int SamplePointId { get; set; }

        public int VariableId { get; set; }

        /// <summary>
        /// The wind direction ids are plain ints, so each is 0 when not set.
        /// </summary>
        public int WindDirectionSiteId { get; set; }

        public int WindDirectionSamplePointId { get; set; }

        public int WindDirectionVariableId { get; set; }

        public int NumberOfSegments { get; set; }

        /// <summary>
        /// The range is decimal, not the double used for axis limits in the other chart requests.
        /// </summary>
        public decimal MinRange { get; set; }

        public decimal MaxRange { get; set; }

        public DateTime? StartDate { get; set;  }

        public DateTime? EndDate { get; set; }

        public bool MatchByTime { get; set; }

        public bool MatchByDataSource { get; set; }

        public bool MatchBySampleType { get; set; }
    }
}
