/*
 * Describes one sample point within a visit: its site and sample point names and ids, coordinates,
 * ad hoc flag, excluded template ids, field instruction and the samples to take.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.MonitoringSchedules
{
    public class VisitSamplePointResponse
    {
        public string Site { get; set; } = null!;
        public int SiteId { get; set; }
        public string SamplePoint { get; set; } = null!;
        public int SamplePointId { get; set; }
        /// <summary>
        /// The coordinates are strings, kept as two separate pairs: Long/Lat and DataLong/DataLat.
        /// </summary>
        public string? Long { get; set; }
        public string? Lat { get; set; }
        public string? DataLong { get; set; }
        public string? DataLat { get; set; }
        public bool IsAdHoc { get; set; }
        public IEnumerable<int>? ExcludedTemplates { get; set; }
        /// <summary>
        /// Samples starts null through null! and must be assigned before it is indexed or
        /// enumerated.
        /// </summary>
        public IList<VisitSampleResponse> Samples { get; set; } = null!;
        public string? FieldInstruction { get; set; }
    }
}
