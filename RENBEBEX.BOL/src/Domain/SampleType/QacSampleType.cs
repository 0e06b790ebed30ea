/*
 * Holds an id, name, rule id and an optional sample point, given both as a nullable id and as a
 * VisitSamplePoint object, without deriving from SampleType.
 */
using RENBEBEX.BOL.Domain.MonitoringSchedules.Visits;

namespace RENBEBEX.BOL.Domain.SampleType
{
    public class QacSampleType
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public int RuleId { get; set; }
        public int? SamplePointId { get; set; }
        public VisitSamplePoint SamplePoint { get; set; }
    }
}
