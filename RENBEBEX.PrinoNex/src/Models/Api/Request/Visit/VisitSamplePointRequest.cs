/*
 * Describes one sample point within a visit: its site, its location strings, an ad hoc flag and
 * the samples taken there.
 */
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Api.Request.Visit
{
    public class VisitSamplePointRequest
    {
        public string Site { get; set; }
        public int SiteId { get; set; }
        public string SamplePoint { get; set; }
        public int SamplePointId { get; set; }
        /// <summary>
        /// Coordinates are kept as strings in two pairs, Long/Lat and DataLong/DataLat.
        /// </summary>
        public string Long { get; set; }
        public string Lat { get; set; }
        public string DataLong { get; set; }
        public string DataLat { get; set; }
        public bool IsAdHoc { get; set; }
        /// <summary>
        /// Samples is an IList, so entries can be read by index.
        /// </summary>
        public IList<VisitSampleRequest> Samples { get; set; }
    }
}
