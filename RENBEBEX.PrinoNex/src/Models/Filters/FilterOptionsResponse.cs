using System.Collections.Generic;

using BOL.FilterRules;

using RENBEBEX.BOL.Domain.Filters;

namespace RENBEBEX.PrinoNex.Models.Filters
{
    /// <summary>
    /// One filter option sent to the client, with the values it allows.
    /// </summary>
    public class FilterOptionsResponse
    {
        public string Id { get; set; }
        public string Label { get; set; }
        public string Type { get; set; }
        public string Input { get; set; }
        public IEnumerable<FilterValue> Values { get; set; }
    }
}
