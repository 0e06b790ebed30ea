/*
 * Carries one filter option as plain settable properties: an id, field, label, type, input, an
 * optional group name and its FilterValue entries.
 */
using RENBEBEX.BOL.Domain.Filters;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Filters
{
    public class FilterOptionItem
    {
        public string Id { get; set; }
        public string Field { get; set; }
        public string Label { get; set; }
        public string Type { get; set; }
        public string Input { get; set; }
        public IEnumerable<FilterValue> Values { get; set; }
        public string Optgroup { get; set; }
    }
}
