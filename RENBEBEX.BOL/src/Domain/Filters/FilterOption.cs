using System.Collections.Generic;

namespace RENBEBEX.BOL.Domain.Filters
{
    /// <summary>
    /// Represents a filter entry for an input control, allowing users to filter the result implicitly.
    /// </summary>
    /// <remarks>
    /// This maps fairly well to the JQuery QueryBuilder filter control.
    /// </remarks>
    public class FilterOption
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
        /// Human-readable description of the filter.
        /// </summary>
        public string Label { get; set; }

        /// <summary>
        /// The type of data that can be entered in the control.
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// The input type that should be used for the control.
        /// </summary>
        public string Input { get; set; }

        /// <summary>
        /// Any allowable pre-configured values for the control.
        /// </summary>
        public IEnumerable<FilterValue> Values { get; set; }

        /// <summary>
        /// An <see cref="optgroup"/>(https://developer.mozilla.org/en/docs/Web/HTML/Element/optgroup) name to group the filter under.
        /// </summary>
        public string Optgroup { get; set; }
    }

    public class FilterValue
    {
        public string Value { get; set; }

        public string Label { get; set; }
    }
}
