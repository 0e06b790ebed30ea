/*
 * Pairs a RuleType with its rule text, which starts as an empty string.
 */
using RENBEBEX.BOL.Domain.Enums.MatchRule;

namespace RENBEBEX.BOL.Domain.MatchRule
{
    public class Rule
    {
        public RuleType RuleType { get; set; }

        public string RuleString { get; set; } = string.Empty;
    }
}
