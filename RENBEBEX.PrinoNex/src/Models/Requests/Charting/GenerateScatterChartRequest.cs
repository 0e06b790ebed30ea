/*
 * Input for a scatter chart: sample point and variable ids, a date window and match flags. It also
 * holds separate data source and sample type choices for X and Y, and per-axis titles, limits,
 * invert and log options.
 */
using RENBEBEX.BOL.Domain.Enums.Graphing;

namespace RENBEBEX.PrinoNex.Models.Requests.Charting
{
    public class GenerateScatterChartRequest
    {
        /// <summary>
        /// Get-only lists that start empty, so callers add ids rather than assigning a new list.
        /// </summary>
        public ICollection<int> SamplePoints { get; } = new List<int>();

        public ICollection<int> Variables { get; } = new List<int>();

        public DateTime? StartDate { get; set; }

        public DateTime? EndDate { get; set; }

        /// <summary>
        /// Seven independent match flags follow, each false unless set.
        /// </summary>
        public bool MatchTime { get; set; }

        public bool MatchSamplePoint { get; set; }

        public bool MatchDataSource { get; set; }

        public bool MatchSampleType { get; set; }

        public bool MatchSampleRef { get; set; }

        public bool MatchLabRef { get; set; }

        public bool MatchCoordinates { get; set; }

        /// <summary>
        /// X and Y each take their own optional data source and sample type id.
        /// </summary>
        public int? XDataSource { get; set; }

        public int? XSampleType { get; set; }

        public int? YDataSource { get; set; }

        public int? YSampleType { get; set; }

        public string? XAxisTitle { get; set; }

        public string? YAxisTitle { get; set; }

        public double? YAxisMin { get; set; }

        public double? YAxisMax { get; set; }

        public double? XAxisMin { get; set; }

        public double? XAxisMax { get; set; }

        public bool? XAxisInvert { get; set; }

        public bool? YAxisInvert { get; set; }

        public bool? XAxisLog { get; set; }

        public bool? YAxisLog { get; set; }

        public GraphType GraphType { get; set; }

        public int Id { get; set; }

        public GraphSubType GraphSubType { get; set; }
    }
}
