/*
 * Reports the active filter: its nullable id, its rule tree and its name.
 */
using Castle.DynamicLinqQueryBuilder;

namespace RENBEBEX.PrinoNex.Models.Responses.Filters
{
    public class CurrentFilterResponse
    {
        public int? FilterId { get; set; }
        public IFilterRule Rule { get; set; }
        public string Name { get; set; }
    }
}
