/*
 * Describes one filterable field: the object type and field it targets, an optional user-defined
 * field id, a label, the value and input types, and any preset values to choose from.
 */
using System.Collections.Generic;
using RENBEBEX.BOL.Domain.Enums.Filters;

namespace RENBEBEX.BOL.Domain.Filters
{
    public class FilterItem
    {
        public FilterObjectType FilterObjectType { get; set; }
        public string Id { get; set; }
        public string Field { get; set; }
        public int? UdfId { get; set; }
        public string Label { get; set; }
        public FilterType Type { get; set; }
        public FilterInputType Input { get; set; }
        public IEnumerable<FilterValue> Values { get; set; }
        public int ObjectTypeId { get; set; }
    }
}
