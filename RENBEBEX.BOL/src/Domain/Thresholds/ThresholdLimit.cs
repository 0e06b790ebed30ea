/*
 * One computed limit for a rule, with a long Id. It holds breach, exceedance and indirect-breach
 * flags, optional lower and upper bounds, ids for the threshold, rule and level type, and an
 * importance.
 */
using RENBEBEX.BOL.Domain.Enums.Thresholds;

namespace RENBEBEX.BOL.Domain.Thresholds
{
    public class ThresholdLimit
    {
        public bool IsBreach { get; set; }

        public bool IsExceedance { get; set; }

        public bool IsIndirectBreach { get; set; }

        public long Id { get; set; }

        public double? LowerLimit { get; set; }

        public string RuleName { get; set; }

        public int ThresholdId { get; set; }

        public int ThresholdRuleId { get; set; }

        public double? UpperLimit { get; set; }

        public int ThresholdLevelTypeId { get; set; }

        // aka LevelImportance in Visit records
        public BreachImportance BreachImportance { get; set; }
    }
}
