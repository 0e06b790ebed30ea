/*
 * One threshold rule for a visit, with optional lower and upper limits, a level name, type and
 * integer importance, and the threshold and rule names.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Response.MonitoringSchedules
{
    public class ThresholdVisitRuleResponse
    {
        public decimal? LowerLimit { get; set; }

        public decimal? UpperLimit { get; set; }

        public string LevelName { get; set; }

        public string LevelType { get; set; }

        public int LevelImportance { get; set; }

        public string ThresholdName { get; set; }

        public string RuleName { get; set; }
    }
}
