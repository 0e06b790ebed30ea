/*
 * Data formatting and analysis settings; the string members start empty rather than null, so
 * readers need no null check before use.
 */
namespace RENBEBEX.BOL.Domain.Options
{
    public class DataOptions
    {
        public string DefaultSystemCulture { get => field; set => field = value; } = string.Empty;

        /// <summary>
        /// Defaults to the digit character '0', not a period or comma, until configuration supplies
        /// a symbol.
        /// </summary>
        public char DecimalSymbol { get => field; set => field = value; } = '0';

        public bool RequireDataEditComment { get; set; }

        public int LargeSelectionWarningThreshold { get; set; }

        public string ExportStringDelimiter { get => field; set => field = value; } = string.Empty;

        public double MinCorrelationValue { get; set; }

        public double TrendStabilityPercent { get; set; }
    }
}
