/*
 * Input for a line chart. It holds primary and secondary sample points and variables, plus
 * sources, sites and custom thresholds. It also carries summary settings, per-axis limits, titles
 * and flags, line styles and annotations, and the graph type, id and sub-type.
 */
using RENBEBEX.BOL.Domain.Enums.Graphing;

namespace RENBEBEX.PrinoNex.Models.Requests.Charting
{
    public class GenerateLineChartRequest
    {
        /// <summary>
        /// These id collections have no initializer, so they are null unless set; LineStyles and
        /// Annotations instead start empty and are get-only.
        /// </summary>
        public ICollection<int> SamplePoints {  get; set; }

        public ICollection<int> SecondarySamplePoints { get; set; }

        public ICollection<int> Variables { get; set; }

        public ICollection<int> SecondaryVariables {  get; set; }   

        public ICollection<int> Sources { get; set; }

        public ICollection<int> Sites { get; set; }

        public ICollection<int> CustomThresholds { get; set; }

        public string SummaryFunction { get; set; }

        public string SummaryPeriod { get; set; }

        /// <summary>
        /// Each limit, invert, log and title setting is nullable, so any one can be left unset
        /// independently of the others.
        /// </summary>
        public double? YAxisMax { get; set; }

        public double? YAxisMin { get; set; }

        public double? SecondaryYAxisMax { get; set; }

        public double? SecondaryYAxisMin { get; set; }

        public int? SplitBy { get; set; }

        public DateTime? StartDate { get; set; }

        public DateTime? EndDate { get; set; }

        public bool? YAxisInvert {  get; set; }

        public bool? YAxisLog { get; set; }

        public bool? SecondaryYAxisInvert { get; set; }

        public bool? SecondaryYAxisLog { get; set; }

        public string? XAxisTitle { get; set; }

        public string? YAxisTitle { get; set; }

        public string? SecondaryYAxisTitle { get; set; }

        public string? MarkerType { get; set; }

        public ICollection<LineStyleRequest> LineStyles { get; } = new List<LineStyleRequest>();

        public ICollection<AnnotationRequest> Annotations { get; } = new List<AnnotationRequest>();

        public GraphType GraphType { get; set; }

        public int Id { get; set; }

        public GraphSubType GraphSubType { get; set; }

        public bool IncludeThresholdData {  get; set; } 
    }
}
