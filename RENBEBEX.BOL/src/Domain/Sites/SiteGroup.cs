/*
 * Mutable model of a named group of sites held by site id, with status, an optional contact, audit
 * fields, documents and user-defined values.
 */
using RENBEBEX.BOL.Domain.Documents;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;

namespace RENBEBEX.BOL.Domain.Sites
{
    public class SiteGroup
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public int UpdateUserId { get; set; }
        public DateTime UpdateDate { get; set; }
        public string UpdateUsername { get; set; }
        public StatusState Status { get; set; }
        public int? ContactId { get; set; }
        /// <summary>
        /// The collections are get-only and must be filled in place. The 5 below is an initial
        /// capacity, not a cap.
        /// </summary>
        public ICollection<int> SiteIds { get; } = new List<int>();
        public ICollection<Document> Documents { get; } = new List<Document>();
        public ICollection<KeyValuePair<int, string>> UserDefinedValues { get; } = new List<KeyValuePair<int, string>>(5);
    }
}
