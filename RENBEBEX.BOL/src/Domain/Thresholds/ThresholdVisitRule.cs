/*
 * Visit rule with decimal limits, an operator, level texts and names, copied through a shallow
 * clone.
 */
using System;
using RENBEBEX.BOL.Domain.Enums.Thresholds;

namespace RENBEBEX.BOL.Domain.Thresholds
{
    public class ThresholdVisitRule : ICloneable
    {
        public decimal? LowerLimit { get; set; }

        public decimal? UpperLimit { get; set; }

        public ComparisonOperator ComparisonOperator { get; set; }

        public string LevelName { get; set; }

        public string LevelType { get; set; }

        public int LevelImportance { get; set; }

        public string ThresholdName { get; set; }

        public string RuleName { get; set; }

        public object Clone()
        {
            // MemberwiseClone copies every field into a new object. Strings are shared rather than
            // duplicated, and the result is typed as object, so callers cast it back.
            return MemberwiseClone();
        }
    }
}
