/*
 * Maps a link table row pairing a site ID with a sample point ID, keyed by its own separate key.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL
{
    [Table("ytblLinkSiteToSiteDataPoint")]
    public partial class ytblLinkSiteToSiteDataPoint
    {
        [Key]
        public int LinkSiteToSiteDataPointKey { get; set; }

        public int SiteId { get; set; }

        public int SamplePointId { get; set; }
    }
}
