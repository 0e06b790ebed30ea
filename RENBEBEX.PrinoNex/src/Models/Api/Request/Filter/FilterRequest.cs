using Castle.DynamicLinqQueryBuilder;

namespace RENBEBEX.PrinoNex.Models.Api.Request.Filter
{
    /// <summary>
    /// A saved filter. FilterRules is a Castle.DynamicLinqQueryBuilder rule tree, and IsPublic
    /// marks it as shared.
    /// </summary>
    public class FilterRequest
    {
        /// <summary>
        /// Gets or sets the content name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the content is public.
        /// </summary>
        public bool IsPublic { get; set; }

        /// <summary>
        /// Gets or sets the filter rules for the content.
        /// </summary>
        public JsonNetFilterRule FilterRules { get; set; }

    }
}
