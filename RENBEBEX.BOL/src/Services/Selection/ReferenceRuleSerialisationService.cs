/*
 * Converts match rules to and from one semicolon-separated string of SQL LIKE patterns. Serialise
 * adds % wildcards according to each rule's type; Deserialise splits the string and works out each
 * type again from where % appears, falling back to SqlLike when the pattern holds any other
 * wildcard.
 */
using RENBEBEX.BOL.Domain.Enums.MatchRule;
using RENBEBEX.BOL.Domain.MatchRule;
using RENBEBEX.BOL.Interfaces.Services.Selection;

namespace RENBEBEX.BOL.Services.Selection;

public class ReferenceRuleSerialisationService : IReferenceRuleSerialisationService
{
    /// <inheritdoc />
    public string Serialise(IEnumerable<Rule> matches)
    {
        var serialisedPatterns = matches.Select(m => m.RuleType switch
        {
            RuleType.BeginsWith => m.RuleString + "%",
            RuleType.EndsWith => "%" + m.RuleString,
            RuleType.Contains => "%" + m.RuleString + "%",
            _ => m.RuleString
        });

        return string.Join(';', serialisedPatterns);
    }

    /// <inheritdoc />
    public IEnumerable<Rule> Deserialise(string serialisedString)
    {
        // Deconstruct 'serialisedString'
        if (string.IsNullOrWhiteSpace(serialisedString))
            return Enumerable.Empty<Rule>();

        // Blank tokens, such as those from a trailing or doubled semicolon, are skipped below.
        var tokens = serialisedString.Split(';');
        var rules = new List<Rule>();
        foreach (var token in tokens)
        {
            if (!string.IsNullOrWhiteSpace(token)) rules.Add(DeserialiseRule(token));
        }

        return rules;
    }

    private Rule DeserialiseRule(string token)
    {
        var trimmedToken = token.Trim();
        var ruleType = RuleType.SqlLike;

        var startsWithWildcard = trimmedToken.StartsWith('%');
        var endsWithWildcard = trimmedToken.EndsWith('%');
        var strippedToken = trimmedToken.TrimStart('%').TrimEnd('%');

        // '[' and '_' are checked anywhere in the token, while '%' only counts inside the stripped
        // text; for example "%a_c" becomes SqlLike, while "abc%" becomes BeginsWith "abc".
        var hasInternalWildcards =
            strippedToken.Contains('%') || trimmedToken.Contains('[') || trimmedToken.Contains('_');

        if (startsWithWildcard && endsWithWildcard && !hasInternalWildcards) ruleType = RuleType.Contains;
        else if (startsWithWildcard && !hasInternalWildcards) ruleType = RuleType.EndsWith;
        else if (endsWithWildcard && !hasInternalWildcards) ruleType = RuleType.BeginsWith;
        else if (!startsWithWildcard && !endsWithWildcard && !hasInternalWildcards) ruleType = RuleType.IsExactly;

        // Only SqlLike keeps its wildcards in the rule string; a lone "%" strips to a Contains
        // rule with an empty string.
        return new Rule
        {
            RuleType = ruleType,
            RuleString = ruleType == RuleType.SqlLike ? trimmedToken : strippedToken
        };
    }
}
