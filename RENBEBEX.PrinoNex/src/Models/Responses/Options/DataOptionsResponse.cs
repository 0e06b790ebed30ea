/*
 * Holds general data options: edit comment rule, large selection threshold, default culture,
 * decimal and export delimiter symbols, and two numeric trend settings.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Options
{
    public class DataOptionsResponse
    {
        public bool RequireDataEditComment { get; set; }
        public int LargeSelectionWarningThreshold { get; set; }
        public string DefaultSystemCulture { get; set; } = string.Empty;
        public char DecimalSymbol { get; set; } = '0';
        /// <summary>
        /// An empty string unless set.
        /// </summary>
        public string ExportStringDelimiter { get; set; } = string.Empty;
        public double MinCorrelationValue { get; set; }
        public double TrendStabilityPercent { get; set; }
    }
}
