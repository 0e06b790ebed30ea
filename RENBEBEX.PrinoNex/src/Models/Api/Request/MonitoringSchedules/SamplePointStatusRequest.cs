/*
 * Describes one sample's state at a sample point, covering its ordering, status, type, container,
 * comment, assignment and reference. The optional fields stay null when they are absent.
 */
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;
using System;

namespace RENBEBEX.PrinoNex.Models.Api.Request.MonitoringSchedules
{
    public class SamplePointStatusRequest
    {
        public int Id { get; set; }

        /// <summary>
        /// Ordering and Status are plain values, so if they are never set they hold 0 and the
        /// enum's zero value.
        /// </summary>
        public int Ordering { get; set; }
        public SampleStatus Status { get; set; }
        public int SampleTypeId { get; set; }

        public string ContainerCode { get; set; }
        public string Comment { get; set; }
        /// <summary>
        /// AssignedDate and AssignedTo are both nullable, so an unassigned sample can carry
        /// neither.
        /// </summary>
        public DateTime? AssignedDate { get; set; }
        public int? AssignedTo { get; set; }
        public string SampleReference { get; set; }
    }
}
