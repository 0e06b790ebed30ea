/*
 * Describes a pending data breach: the lower and upper limits, the threshold instance, level type
 * and rule behind it, and a name, a breach action and an importance.
 */
using RENBEBEX.BOL.Domain.Enums.Thresholds;

namespace RENBEBEX.PrinoNex.Models.Api.Response.Thresholds
{
    public class PendingDataBreachResponse
    {
        /// <summary>
        /// IsTooComplicated is a nullable flag, separate from IsExceedance, so clients should check
        /// both.
        /// </summary>
        public bool? IsExceedance { get; set; }
        public bool? IsTooComplicated { get; set; }
        public double? LowerLimit { get; set; }
        public double? UpperLimit { get; set; }
        public int? NumberOfDecimalPlaces { get; set; }
        public int? ThresholdInstanceId { get; set; }
        public int? ThresholdLevelTypeId { get; set; }
        /// <summary>
        /// ThresholdRuleId is the only non-nullable value here, so it reads 0 when unset.
        /// </summary>
        public int ThresholdRuleId { get; set; }
        public string? BreachAction { get; set; }
        public string? Name { get; set; }
        public BreachImportance? Importance { get; set; }
    }
}
