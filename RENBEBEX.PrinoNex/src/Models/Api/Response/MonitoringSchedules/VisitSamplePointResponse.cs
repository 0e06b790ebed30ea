/*
 * One site and sample point on a visit, with two coordinate pairs held as strings, an ad hoc flag
 * and its samples. Samples has no default, so it stays null until assigned.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Response.MonitoringSchedules
{
    public class VisitSamplePointResponse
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

        public IList<VisitSampleResponse> Samples { get; set; }
    }
}
