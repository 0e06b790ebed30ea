/*
 * Reports the state of one sample point on a visit record: ordering, status, sample type,
 * container code, comment, sample reference, and an optional assignment date and assignee id.
 */
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;

namespace RENBEBEX.PrinoNex.Models.Api.Response.MonitoringSchedules
{
    public class SamplePointStatusResponse
    {
        public int Id { get; set; }

        public int Ordering { get; set; }

        public SampleStatus Status { get; set; }

        public int SampleTypeId { get; set; }

        public string ContainerCode { get; set; }

        public string Comment { get; set; }

        public DateTime? AssignedDate { get; set; }

        public int? AssignedTo { get; set; }

        public string SampleReference { get; set; }
    }
}
