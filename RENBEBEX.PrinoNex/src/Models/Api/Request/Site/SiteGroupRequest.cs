/*
 * Holds a site group's name, optional contact, documents and user-defined values, with member site
 * ids in a get-only list.
 */
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Api.Request.Site
{
    public class SiteGroupRequest
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public int? ContactId { get; set; }
        /// <summary>
        /// Starts empty and is never null; callers add to it rather than replace it.
        /// </summary>
        public ICollection<int> SiteIds { get; } = new List<int>();
        public IEnumerable<int> DocumentIds { get; set; }
        public IEnumerable<KeyValuePair<int, string>> UserDefinedValues { get; set; }
    }
}
