/*
 * Describes one sample point entry with its ordering, status and sample type id, plus optional
 * container code, comment and sample reference, and an optional assigned date with an optional
 * AssignedTo id.
 */
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;
using System;

namespace RENBEBEX.BOL.Domain.MonitoringSchedules
{
    public class SamplePointStatus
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
