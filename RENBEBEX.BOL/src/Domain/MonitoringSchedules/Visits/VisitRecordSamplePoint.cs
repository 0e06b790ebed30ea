/*
 * Links a visit record entry to a sample point and a sample, with a status, a taken flag, comment,
 * contact id, assigned date, container code, sample type and order.
 */
using System;

namespace RENBEBEX.BOL.Domain.MonitoringSchedules.Visits
{
    public class VisitRecordSamplePoint
    {
        public int Id { get; set; }

        public int SamplePointId { get; set; }

        /// <summary>
        /// SampleStatus is a plain nullable int here, not the SampleStatus enum that
        /// SamplePointStatus uses.
        /// </summary>
        public int? SampleStatus { get; set; }

        public bool? IsSampleTaken { get; set; }

        public string Comment { get; set; }

        public int SampleId { get; set; }

        public int? ContactId { get; set; }

        public DateTime? AssignedDate { get; set; }

        public string ContainerCode { get; set; }

        public int SampleTypeId { get; set; }

        public int Order { get; set; }
    }
}
