/*
 * One threshold limit: the threshold and rule ids, the rule name, optional lower and upper limits,
 * exceedance and breach flags, level type, breach importance and a view link.
 */
using RENBEBEX.BOL.Domain.Enums.Thresholds;

namespace RENBEBEX.PrinoNex.Models.Api.Response.Data
{
    public class ThresholdLimitResponse
    {
        public long Id { get; set; }
        public int ThresholdId { get; set; }
        public int ThresholdRuleId { get; set; }
        public string RuleName { get; set; }
        /// <summary>
        /// Either limit may be null independently of the other.
        /// </summary>
        public double? LowerLimit  { get; set; }
        public double? UpperLimit { get; set; }
        public bool IsExceedance { get; set; }
        public bool IsBreach  { get; set; }
        public int ThresholdLevelTypeId { get; set; }
        public BreachImportance? BreachLimit { get; set; }
        public string ViewLink { get; set; }
    }
}
