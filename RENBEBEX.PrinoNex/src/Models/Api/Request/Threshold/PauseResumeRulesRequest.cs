/*
 * Names a pause rule and a resume rule, with a date given as separate day, month and year ints
 * that are not validated here.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Request.Threshold
{
    public class PauseResumeRulesRequest
    {
        public int PauseRuleId { get; set; }
        public int ResumeRuleId { get; set; }
        public int Day { get; set; }
        public int Month { get; set; }
        public int Year { get; set; }
    }
}
