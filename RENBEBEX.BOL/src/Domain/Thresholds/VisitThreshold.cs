/*
 * Flat record tying a sample point, variable and source id to decimal limits, an operator, level
 * texts, importance, and threshold and rule names. It matches ThresholdVisitRule's fields plus
 * ids, action and comment, but LevelImportance is nullable here.
 */
using RENBEBEX.BOL.Domain.Enums.Thresholds;

namespace RENBEBEX.BOL.Domain.Thresholds
{
    public class VisitThreshold
    {
        public int SamplePointId { get; set; }
        public int VariableId { get; set; }
        public int SourceId { get; set; }
        public decimal? LowerLimit { get; set; }
        public decimal? UpperLimit { get; set; }
        public ComparisonOperator ComparisonOperator { get; set; }
        public string LevelName { get; set; }
        public string LevelAction { get; set; }
        public string LevelComment { get; set; }
        public string LevelType { get; set; }
        public int? LevelImportance { get; set; }
        public string ThresholdName { get; set; }
        public string RuleName { get; set; }
    }
}
