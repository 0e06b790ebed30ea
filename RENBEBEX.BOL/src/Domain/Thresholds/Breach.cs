/*
 * Describes one reading that broke a threshold rule: the value and date, the site, sample point
 * and variable, the rule and its limits, importance, permit number and source.
 */
using RENBEBEX.BOL.Domain.Enums.Thresholds;

namespace RENBEBEX.BOL.Domain.Thresholds
{
    public class Breach
    {
        public long DataId { get; set; }
        public DateTime DataDate { get; set; }

        /// <summary>
        /// Nullable, while TextValue defaults to an empty string rather than null.
        /// </summary>
        public double? NumericValue { get; set; }

        public string TextValue { get; set; } = string.Empty;

        public int VariableId { get; set; }

        public int SamplePointId { get; set; }

        public string SiteLongName { get; set; } = string.Empty;

        public string SamplePointLongName { get; set; } = string.Empty;

        public string VariableLongName { get; set; } = string.Empty;

        public string Unit { get; set; } = string.Empty;

        public int ThresholdRuleId { get; set; }

        public string RuleName { get; set; } = string.Empty;

        public BreachImportance BreachImportance { get; set; }

        public string PermitNumber { get; set; } = string.Empty;

        /// <summary>
        /// Both limits are nullable, so either side may be absent.
        /// </summary>
        public double? UpperLimit { get; set; }

        public double? LowerLimit { get; set; }

        public int SiteId { get; set; }

        public int SourceId { get; set; }

        public string SourceName { get; set; } = string.Empty;
    }
}
