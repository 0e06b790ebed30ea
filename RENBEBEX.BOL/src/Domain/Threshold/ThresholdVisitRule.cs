/*
 * Holds lower and upper limits with level, threshold and rule names for one rule.
 */
using System;

namespace RENBEBEX.BOL.Domain.Threshold
{
    public class ThresholdVisitRule : ICloneable
    {
        public decimal? LowerLimit { get; set; }
        public decimal? UpperLimit { get; set; }
        public string LevelName { get; set; }
        public string LevelType { get; set; }
        public int LevelImportance { get; set; }
        public string ThresholdName { get; set; }
        public string RuleName { get; set; }

        public object Clone()
        {
            // Shallow copy; every member is a value or an immutable string, so the copy shares
            // nothing mutable.
            return MemberwiseClone();
        }
    }
}
