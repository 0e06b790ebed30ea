/*
 * Groups, under one ObjectType, a batch of pairs that each link a DefaultEmailTemplate value to a
 * string.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Enums;
using RENBEBEX.BOL;

namespace RENBEBEX.PrinoNex.Models.Api.Request.DefaultEmailTemplates
{
    public class DefaultEmailTemplateUpdateBatchRequest
    {
        public ObjectType ObjectType { get; set; }
        /// <summary>
        /// A sequence of pairs, not a dictionary, so one template value may appear twice.
        /// </summary>
        public IEnumerable<KeyValuePair<DefaultEmailTemplate, string>> DefaultTemplates { get; set; }
    }
}
