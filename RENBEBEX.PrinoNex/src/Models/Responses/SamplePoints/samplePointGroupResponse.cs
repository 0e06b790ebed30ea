/*
 * Describes a sample point group as a full entity: names, optional site and contact ids, status,
 * comment, member sample point ids, user-defined values and attached documents, on top of whatever
 * StandardEntityResponse adds.
 */
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.PrinoNex.Models.Responses.Documents;
using RENBEBEX.PrinoNex.Models.Responses.Objects;

namespace RENBEBEX.PrinoNex.Models.Responses.SamplePoints
{
    public class SamplePointGroupResponse : StandardEntityResponse
    {
        // Properties
        public int Id { get; set; }

        public string? LongName { get; set; }

        public string? ShortName { get; set; }

        public int? SiteId { get; set; }

        public ICollection<int> SamplePointIds { get; } = [];

        public string? Comment { get; set; }

        /// <summary>
        /// A list of int-to-text pairs rather than a dictionary, so the type itself does not stop
        /// one key from appearing twice.
        /// </summary>
        public ICollection<KeyValuePair<int, string>> UserDefinedValues { get; } = [];

        public int? ContactId { get; set; }

        public StatusState Status { get; set; }

        public ICollection<DocumentResponse> Documents { get; } = [];
    }
}
