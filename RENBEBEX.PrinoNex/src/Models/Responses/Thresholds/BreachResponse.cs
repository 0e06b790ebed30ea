/*
 * Describes one recorded threshold breach. It carries the data point's id, date and value, the
 * variable, sample point and site behind it, and the rule, importance and limits that were broken.
 */
using RENBEBEX.BOL.Domain.Enums.Thresholds;

namespace RENBEBEX.PrinoNex.Models.Responses.Thresholds
{
    public class BreachResponse
    {
        // Properties
        public long DataId { get; set; }

        public DateTime DataDate { get; set; }

        /// <summary>
        /// The value is held twice: a nullable number and a text that defaults to empty, so a
        /// text-only value leaves NumericValue null.
        /// </summary>
        public double? NumericValue { get; set; }

        public string TextValue { get; set; } = string.Empty;

        public int VariableId { get; set; }

        public int SamplePointId { get; set; }

        /// <summary>
        /// Names default to empty strings, so a missing name arrives as empty text, not null.
        /// </summary>
        public string SiteLongName { get; set; } = string.Empty;

        public string SamplePointLongName { get; set; } = string.Empty;

        public string VariableLongName { get; set; } = string.Empty;

        public string Unit { get; set; } = string.Empty;

        public int ThresholdRuleId { get; set; }

        public string RuleName { get; set; } = string.Empty;

        public BreachImportance BreachImportance { get; set; }

        /// <summary>
        /// Either limit may be null, so a breach can carry only an upper limit, only a lower one,
        /// or both.
        /// </summary>
        public double? UpperLimit { get; set; }

        public double? LowerLimit { get; set; }

        public int SiteId { get; set; }

        public string PermitNumber { get; set; } = string.Empty;

        public int SourceId { get; set; }

        public string SourceName { get; set; } = string.Empty;
    }
}
