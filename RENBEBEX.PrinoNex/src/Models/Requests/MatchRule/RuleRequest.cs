/*
 * Pairs a rule type with its rule text; RuleString starts empty rather than null.
 */
using BOLEnums = RENBEBEX.BOL.Domain.Enums;

namespace RENBEBEX.PrinoNex.Models.Requests.MatchRule
{
    public class RuleRequest
    {
        public BOLEnums.MatchRule.RuleType RuleType { get; set; }

        public string RuleString { get; set; } = string.Empty;
    }
}
