/*
 * Plain settable values with no logic; int?, DateTime? and byte? are shorthand for Nullable<T>, so
 * these behave like the Nullable properties elsewhere.
 */
using System;

namespace RENBEBEX.DAL.Results.Thresholds
{
    public class ThresholdThresholdRuleResult
    {
        public int lThresholdRuleId { get; set; }
        public int? lOrder { get; set; }
        public string sRuleName { get; set; }
        public DateTime? dtStartDate { get; set; }
        public DateTime? dtEndDate { get; set; }
        public int? lThresholdLevelTypeId { get; set; }
        public string sThresholdLevelType { get; set; }
        public byte? yComparisonType { get; set; }
        public string sComparisonTypeDescription { get; set; }
        /// <summary>
        /// IsInDefaultStatus is an int, not a bool, so any integer can arrive; it defaults to 0.
        /// </summary>
        public int IsInDefaultStatus { get; set; }
        public string sThresholdName { get; set; }
    }
}
