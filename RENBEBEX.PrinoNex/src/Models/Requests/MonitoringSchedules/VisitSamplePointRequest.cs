/*
 * Carries one sample point on a monitoring visit: its site and point names and ids, position
 * strings, an ad hoc flag and the samples taken there.
 */
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Requests.MonitoringSchedules
{
    public class VisitSamplePointRequest
    {
        public string Site { get; set; }

        public int SiteId { get; set; }

        public string SamplePoint { get; set; }

        public int SamplePointId { get; set; }

        /// <summary>
        /// Longitude and latitude are strings, with separate DataLong and DataLat strings beside
        /// them.
        /// </summary>
        public string Long { get; set; }

        public string Lat { get; set; }

        public string DataLong { get; set; }

        public string DataLat { get; set; }
        public bool IsAdHoc { get; set; }
        /// <summary>
        /// Samples has no initializer and is null unless supplied.
        /// </summary>
        public IList<VisitSampleRequest> Samples { get; set; }
    }
}
