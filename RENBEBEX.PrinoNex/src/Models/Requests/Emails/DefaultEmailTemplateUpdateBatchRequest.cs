/*
 * Carries new default email templates for one object type, each given as a template key and text.
 */
using RENBEBEX.BOL.Domain.Enums.Emails;
using RENBEBEX.BOL.Domain.Enums.Objects;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Requests.Emails
{
    public class DefaultEmailTemplateUpdateBatchRequest
    {
        public ObjectType ObjectType { get; set; }

        /// <summary>
        /// Settable with no initializer, so DefaultTemplates is null unless the caller provides it.
        /// </summary>
        public IEnumerable<KeyValuePair<DefaultEmailTemplate, string>> DefaultTemplates { get; set; }
    }
}
