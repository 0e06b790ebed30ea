/*
 * Reports one sample point's id, ordering, status and sample type for a visit record. It may also
 * hold a container code, a comment, an assignment date and assignee id, and a sample reference;
 * all of these are nullable and can be absent.
 */
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;

namespace RENBEBEX.PrinoNex.Models.Responses.MonitoringSchedules
{
    public class SamplePointStatusResponse
    {
        public int Id { get; set; }
        public int Ordering { get; set; }
        public SampleStatus Status { get; set; }
        public int SampleTypeId { get; set; }
        public string? ContainerCode { get; set; }
        public string? Comment { get; set; }
        public DateTime? AssignedDate { get; set; }
        public int? AssignedTo { get; set; }
        public string? SampleReference { get; set; }
    }
}
