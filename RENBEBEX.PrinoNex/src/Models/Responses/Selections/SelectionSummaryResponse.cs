/*
 * Summarises a selection: its date window, first and last data points, counts of points, breaches,
 * sample points and variables, date type and a large selection flag.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Selections
{
    public class SelectionSummaryResponse : Responses.Objects.StandardEntityResponse
    {
        public bool IncludeAllDates { get; set; }
        /// <summary>
        /// Non-nullable DateTime values, so any left unset hold DateTime.MinValue.
        /// </summary>
        public DateTime SelectionStart { get; set; }
        public DateTime SelectionEnd { get; set; }
        public DateTime FirstDataPoint { get; set; }
        public DateTime LastDataPoint { get; set; }
        public int DataPoints { get; set; }
        public int ThresholdBreaches { get; set; }
        public int SamplePointsWithData { get; set; }
        public int VariablesWithData { get; set; }
        public BOL.Domain.Enums.Selections.DateType DateType { get; set; }
        public bool IsLargeSelection { get; set; }
    }
}
