// Stand-in for Castle.DynamicLinqQueryBuilder, which the registry does not serve. Only the members the
// web application calls: the rule tree of a jQuery QueryBuilder filter and BuildQuery.
using System.Globalization;

namespace Castle.DynamicLinqQueryBuilder
{
    /// <summary>One rule, or a group of rules joined by Condition (AND / OR).</summary>
    public interface IFilterRule
    {
        string Condition { get; set; }
        string Field { get; set; }
        string Id { get; set; }
        string Operator { get; set; }
        string Type { get; set; }
        object Value { get; set; }
        IEnumerable<IFilterRule> Rules { get; }
    }

    /// <summary>A rule tree as it is bound from JSON.</summary>
    public class JsonNetFilterRule : IFilterRule
    {
        public string Condition { get; set; }
        public string Field { get; set; }
        public string Id { get; set; }
        public string Operator { get; set; }
        public string Type { get; set; }
        public object Value { get; set; }
        public List<JsonNetFilterRule> Rules { get; set; }
        IEnumerable<IFilterRule> IFilterRule.Rules => Rules;
    }

    /// <summary>How rule values are read: numbers and dates parse with CultureInfo.</summary>
    public class BuildExpressionOptions
    {
        public CultureInfo CultureInfo { get; set; } = CultureInfo.InvariantCulture;
    }
}
