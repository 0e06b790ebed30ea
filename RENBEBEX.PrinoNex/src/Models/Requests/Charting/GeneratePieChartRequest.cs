/*
 * Input for a pie chart: optional category and series text, graph id, type and sub-type, id lists,
 * a summary function and optional start and end dates.
 */
using RENBEBEX.BOL.Domain.Enums.Graphing;

namespace RENBEBEX.PrinoNex.Models.Requests.Charting
{
    public class GeneratePieChartRequest
    {
        public string? Category { get; set; }

        public int Id { get; set; }

        public GraphSubType GraphSubType { get; set; }

        public GraphType GraphType { get; set; }

        /// <summary>
        /// These lists are settable with no initializer, so they start null, unlike the get-only
        /// lists of the scatter request.
        /// </summary>
        public ICollection<int> SamplePoints { get; set; }

        public ICollection<int> Variables { get; set; }

        public ICollection<int> Sources { get; set; }

        public ICollection<int> Sites { get; set; }

        public string SummaryFunction { get; set; }

        public string? Series { get; set; }

        public DateTime? StartDate { get; set; }

        public DateTime? EndDate { get; set; }
    }
}
