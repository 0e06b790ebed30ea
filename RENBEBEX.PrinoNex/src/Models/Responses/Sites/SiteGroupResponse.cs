/*
 * Describes a site group as a full entity: name, member site ids, documents, user-defined values,
 * status and an optional contact id.
 */
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.PrinoNex.Models.Responses.Documents;
using RENBEBEX.PrinoNex.Models.Responses.Objects;

namespace RENBEBEX.PrinoNex.Models.Responses.Sites
{
    public class SiteGroupResponse : StandardEntityResponse
    {
        // Properties
        public int Id { get; set; }

        public string? Name { get; set; }

        /// <summary>
        /// Get-only and starts empty, so member site ids are added in place, and an empty list
        /// means the group has no sites.
        /// </summary>
        public ICollection<int> SiteIds { get; } = [];

        public ICollection<DocumentResponse> Documents { get; } = [];

        public ICollection<KeyValuePair<int, string>> UserDefinedValues { get; } = [];

        public StatusState Status { get; set; }

        public int? ContactId { get; set; }
    }
}
