/*
 * Returns a site group: its id, name, status, optional contact id and the base fields from
 * StandardEntityResponse. It also holds the ids of its member sites, its documents and its
 * user-defined values.
 */
using RENBEBEX.BOL.Domain.Enums.System;
using RENBEBEX.PrinoNex.Models.Api.Response.Application;
using RENBEBEX.PrinoNex.Models.Api.Response.Documents;

namespace RENBEBEX.PrinoNex.Models.Api.Response.Sites
{
    public class SiteGroupResponse : StandardEntityResponse
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public StatusState Status { get; set; }
        public int? ContactId { get; set; }
        /// <summary>
        /// SiteIds and Documents have no setter and start as empty lists, so they are never null.
        /// Fill them with Add.
        /// </summary>
        public ICollection<int> SiteIds { get; } = new List<int>();
        public ICollection<DocumentResponse> Documents { get; } = new List<DocumentResponse>();
        /// <summary>
        /// Starts as an empty list and has no setter.
        /// </summary>
        public IEnumerable<KeyValuePair<int, string>> UserDefinedValues { get; } = new List<KeyValuePair<int, string>>();
    }
}
