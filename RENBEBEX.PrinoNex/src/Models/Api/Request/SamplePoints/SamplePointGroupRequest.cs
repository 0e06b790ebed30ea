/*
 * Holds a sample point group with its names, optional site and contact, member sample points,
 * documents and user-defined values.
 */
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Api.Request.SamplePoints
{
    public class SamplePointGroupRequest
    {
        public int Id { get; set; }
        public string LongName { get; set; }
        public string ShortName { get; set; }
        public int? SiteId { get; set; }
        public string Comment { get; set; }
        public int? ContactId { get; set; }
        /// <summary>
        /// Get-only and started empty, so it is never null and callers add ids to it rather than
        /// replace it.
        /// </summary>
        public ICollection<int> SamplePointIds { get; } = new List<int>();
        public IEnumerable<int> DocumentIds { get; set; }
        public IEnumerable<KeyValuePair<int, string>> UserDefinedValues { get; set; }
        /// <summary>
        /// Plain flag, false unless supplied.
        /// </summary>
        public bool UpdateSelections { get; set; }
    }
}
