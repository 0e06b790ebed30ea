/*
 * Carries general data settings as plain values; both string properties start empty. No range is
 * enforced here, so the threshold, correlation and percentage values arrive exactly as sent.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.Options
{
    public class DataOptionsRequest
    {
        public string DefaultSystemCulture { get; set; } = string.Empty;
        public bool RequireDataEditComment { get; set; }

        public int LargeSelectionWarningThreshold { get; set; }

        public double MinCorrelationValue { get; set; }

        public double TrendStabilityPercent { get; set; }

        public char DecimalSymbol { get; set; } = '0';

        public string ExportStringDelimiter { get; set; } = string.Empty;
    }
}
