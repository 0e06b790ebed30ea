/*
 * One limit value of a threshold rule, with optional date, limit type and line-drawing flag, plus
 * the level type and grid names.
 */
using System;

namespace RENBEBEX.BOL.Domain.Threshold
{
    public class ThresholdLimitPoint
    {
        public int? ThresholdId { get; set; }
        public int? ThresholdRuleId { get; set; }
        public int? LimitType { get; set; }
        public DateTime? LimitDate { get; set; }
        public double? Limit { get; set; }
        public bool? DrawLineAfter { get; set; }
        public string LevelTypeName { get; set; }
        public string ThresholdGridName { get; set; }
    }
}
