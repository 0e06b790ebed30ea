/*
 * Describes one threshold rule applied to a visit value. It holds optional lower and upper decimal
 * limits, a ComparisonOperator, and the level's name, type and integer importance. It also names
 * both the threshold and the rule.
 */
using RENBEBEX.BOL.Domain.Enums.Thresholds;

namespace RENBEBEX.PrinoNex.Models.Responses.MonitoringSchedules
{
    public class ThresholdVisitRuleResponse
    {
        public decimal? LowerLimit { set; get; }
        public decimal? UpperLimit { set; get; }
        public ComparisonOperator ComparisonOperator { set; get; }
        public string LevelName { set; get; } = null!;
        public string LevelType { set; get; } = null!;
        public int LevelImportance { set; get; }
        public string ThresholdName { set; get; } = null!;
        public string RuleName { set; get; } = null!;
    }
}
