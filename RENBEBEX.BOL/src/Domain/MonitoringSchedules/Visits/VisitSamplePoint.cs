/*
 * Groups one sample point's site and point names and ids, two pairs of text coordinates, an ad hoc
 * flag, its samples and a field instruction for a visit.
 */
using RENBEBEX.BOL.Domain.MonitoringSchedules.Visits;
using RENBEBEX.BOL.Domain.SampleTemplates;
using System.Collections.Generic;

namespace RENBEBEX.BOL.Domain.MonitoringSchedules.Visits
{
    public class VisitSamplePoint
    {
        public string Site { get; set; }

        public int SiteId { get; set; }

        public string SamplePoint { get; set; }

        public int SamplePointId { get; set; }

        public string Long { get; set; }

        public string Lat { get; set; }

        public string DataLong { get; set; }

        public string DataLat { get; set; }

        public bool IsAdHoc { get; set; }

        /// <summary>
        /// Samples is settable and starts null.
        /// </summary>
        public IList<VisitSample> Samples { get; set; }

        public string FieldInstruction { get; set; }

        /// <summary>
        /// ExcludedTemplates is get-only and starts empty, so callers add ids rather than replace
        /// the list.
        /// </summary>
        public ICollection<int> ExcludedTemplates { get; } = new List<int>();
    }
}
