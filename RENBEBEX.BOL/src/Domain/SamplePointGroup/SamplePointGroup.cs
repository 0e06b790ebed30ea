/*
 * Names, comment, status and audit fields of one sample point group; Id, SiteId and ContactId are
 * nullable and may be unset.
 */
using System;

namespace RENBEBEX.BOL.Domain.SamplePointGroup
{
    public class SamplePointGroup
    {
        public int? Id { get; set; }
        public string LongName { get; set; }
        public string ShortName { get; set; }
        public int? SiteId { get; set; }
        public string Comment { get; set; }
        public int UpdateUserId { get; set; }
        public DateTime LastUpdated { get; set; }
        public int? ContactId { get; set; }
        public int Status { get; set; }
    }
}
