/*
 * Describes how pending data relates to one threshold rule: rule id and name, importance, limits,
 * decimal places and optional instance and level type ids.
 */
using RENBEBEX.BOL.Domain.Enums.Thresholds;

namespace RENBEBEX.PrinoNex.Models.Responses.Thresholds
{
    public class PendingDataBreachResponse
    {
        // Properties
        public bool? IsTooComplicated { get; set; }

        public string? BreachAction { get; set; }

        public bool? IsExceedance { get; set; }

        public int ThresholdRuleId { get; set; }

        public string? Name { get; set; }

        public BreachImportance? Importance { get; set; }

        public double? LowerLimit { get; set; }

        public double? UpperLimit { get; set; }

        public int? NumberOfDecimalPlaces { get; set; }

        public int? ThresholdInstanceId { get; set; }

        public int? ThresholdLevelTypeId { get; set; }
    }
}
