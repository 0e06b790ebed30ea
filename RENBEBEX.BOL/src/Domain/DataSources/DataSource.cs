/*
 * Mutable data holder for a source record. Aliases, documents, user-defined values and family ids
 * are get-only lists created empty, so callers add to them rather than assign them. Id is
 * nullable, but UpdateUserId is not.
 */
using System.Collections.Generic;
using RENBEBEX.BOL.Domain.Aliases;
using RENBEBEX.BOL.Domain.Documents;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;

namespace RENBEBEX.BOL.Domain.DataSources
{
    public class DataSource
    {
        public int UpdateUserId { get; set; }

        public int? Id { get; set; }

        public string Name { get; set; }

        public ICollection<Alias> Aliases { get; } = new List<Alias>();

        public ICollection<Document> Documents { get; } = new List<Document>();

        /// <summary>
        /// The capacity of 5 only presizes the list and does not cap how many pairs can be added.
        /// </summary>
        public ICollection<KeyValuePair<int, string>> UserDefinedValues { get; } = new List<KeyValuePair<int, string>>(5);

        public int ContactId { get; set; }

        public string Description { get; set; }

        public string Comment { get; set; }

        public ICollection<int> DataSourceFamilies { get; } = new List<int>();

        public StatusState Status { get; set; }

        public bool? ShowInMPField { get; set; }

        public global::System.DateTime? UpdateDate { get; set; }

        public string UpdateUsername { get; set; }
    }
}
