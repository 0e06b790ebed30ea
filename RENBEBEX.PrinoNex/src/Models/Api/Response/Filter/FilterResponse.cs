/*
 * Describes a saved filter with its owner id, whether it is public, and its rules; FilterRule
 * joins its Rule entries under one condition string, and each Rule names a field, operator, input
 * and type, with an untyped value.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Response.Filter
{
    public class FilterResponse
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public bool IsPublic { get; set; }

        public FilterRule FilterRules { get; set; }

        public Guid OwnerId { get; set; }
    }

    public class FilterRule
    {
        public string Condition { get; set; }

        public IEnumerable<Rule> Rules { get; set; }
    }

    public class Rule
    {
        public string Field { get; set; }

        public string Id { get; set; }

        public string Input { get; set; }

        public string Operator { get; set; }

        public string Type { get; set; }

        public object Value { get; set; }
    }
}
