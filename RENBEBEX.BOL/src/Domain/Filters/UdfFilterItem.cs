using System.Collections.Generic;
using RENBEBEX.BOL.Domain.Enums.Filters;

namespace RENBEBEX.BOL.Domain.Filters
{
    /// <summary>
    /// Represents a filter entry for an input control, allowing users to filter the result implicitly.
    /// </summary>
    /// <remarks>
    /// This maps fairly well to the JQuery QueryBuilder filter control.
    /// </remarks>
    public class UdfFilterItem
    {
        /// <summary>
        /// Unique identifier for the filter.
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// The field that the filter will act on.
        /// </summary>
        public string Field { get; set; }

        /// <summary>
        /// UdfId.
        /// </summary>
        public int? UdfId { get; set; }

        /// <summary>
        /// Human-readable description of the filter.
        /// </summary>
        public string Label { get; set; }

        /// <summary>
        /// The type of data that can be entered in the control.
        /// </summary>
        public FilterType Type { get; set; }

        /// <summary>
        /// The input type that should be used for the control.
        /// </summary>
        public FilterInputType Input { get; set; }

        /// <summary>
        /// Any allowable pre-configured values for the control.
        /// </summary>
        public IEnumerable<FilterValue> Values { get; set; }

        /// <summary>
        /// The object type.
        /// </summary>
        public int ObjectTypeId { get; set; }
    }
}
