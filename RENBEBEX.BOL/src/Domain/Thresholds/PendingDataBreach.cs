/*
 * One pending breach result: exceedance and complexity flags, optional limits and decimal places,
 * level-type and rule ids, action text, name and importance.
 */
using RENBEBEX.BOL.Domain.Enums.Thresholds;

namespace RENBEBEX.BOL.Domain.Thresholds
{
    public class PendingDataBreach
    {
        public bool? IsExceedance { get; set; }

        public bool? IsTooComplicated { get; set; }

        public double? LowerLimit { get; set; }

        public double? UpperLimit { get; set; }

        public int? NumberOfDecimalPlaces { get; set; }

        /// <summary>
        /// Watch out! this is the ID of the exceeded rule
        /// </summary>
        public int? ThresholdInstanceId { get; set; }

        public int? ThresholdLevelTypeId { get; set; }

        /// <summary>
        /// Unlike the other ids here this one is non-nullable, so an unset value reads as 0.
        /// </summary>
        public int ThresholdRuleId { get; set; }

        public string BreachAction { get; set; }

        public string Name { get; set; }

        public BreachImportance? Importance { get; set; }
    }
}
