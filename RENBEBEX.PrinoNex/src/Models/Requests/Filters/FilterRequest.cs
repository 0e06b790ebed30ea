/*
 * Request body for a saved filter: a name, a public flag, and its rule tree as a Castle
 * JsonNetFilterRule.
 */
using Castle.DynamicLinqQueryBuilder;
using Newtonsoft.Json;

namespace RENBEBEX.PrinoNex.Models.Requests.Filters
{
    public class FilterRequest
    {
        public string Name { get; set; }

        public bool IsPublic { get; set; }

        public JsonNetFilterRule FilterRules { get; set; }
    }
}
