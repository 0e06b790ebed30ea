/*
 * Names a QAQC sample type with its rule id. It may also link a sample point, both by id and as a
 * full VisitSamplePointResponse.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.MonitoringSchedules
{
    public class QAQCSampleTypeResponse
    {
        public int Id { get; set; }
        public string Name { get; set; } = null!;
        public int RuleId { get; set; }
        public int? SamplePointId { get; set; }
        public VisitSamplePointResponse? SamplePoint { get; set; }
    }
}
