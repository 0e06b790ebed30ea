/*
 * A QA/QC sample type on a visit, with its rule id and an optional sample point given both as an
 * id and as an object.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Response.MonitoringSchedules
{
    public class QAQCSampleTypeResponse
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public int RuleId { get; set; }

        public int? SamplePointId { get; set; }

        public VisitSamplePointResponse SamplePoint { get; set; }
    }
}
