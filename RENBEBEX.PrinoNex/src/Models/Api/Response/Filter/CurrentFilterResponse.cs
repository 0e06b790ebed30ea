/*
 * Holds the filter currently applied: an optional saved filter id, its rule tree and its name.
 */
using Castle.DynamicLinqQueryBuilder;

namespace RENBEBEX.PrinoNex.Models.Api.Response.Filter
{
    public class CurrentFilterResponse
    {
        public int? FilterId { get; set; }

        public IFilterRule Rule { get; set; }

        public string Name { get; set; }
    }
}
