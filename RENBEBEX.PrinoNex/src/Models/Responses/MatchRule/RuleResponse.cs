/*
 * Carries one match rule as its rule type plus the rule text, which starts as an empty string
 * rather than null.
 */
using RENBEBEX.BOL.Domain.Enums.MatchRule;

namespace RENBEBEX.PrinoNex.Models.Responses.MatchRule
{
    public class RuleResponse
    {
        // Properties
        public RuleType RuleType { get; set; }

        public string RuleString { get; set; } = string.Empty;
    }
}
