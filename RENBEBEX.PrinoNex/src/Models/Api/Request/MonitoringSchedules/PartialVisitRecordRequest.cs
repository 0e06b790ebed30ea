using System;
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;

namespace RENBEBEX.PrinoNex.Models.Api.Request.MonitoringSchedules
{
    /// <summary>
    /// Partial update of a visit record. Each member is wrapped in PartialValueRequest, so the
    /// request can say which fields it changes and send a null date for the nullable ones.
    /// </summary>
    public class PartialVisitRecordRequest
    {
        /// <summary>
        /// Gets the identifier.
        /// </summary>
        public PartialValueRequest<int> Id { get; set; }

        /// <summary>
        /// Gets the planned date.
        /// </summary>
        public PartialValueRequest<DateTime> PlannedDate { get; set; }

        /// <summary>
        /// Gets the monitoring schedule identifier.
        /// </summary>
        public PartialValueRequest<int> MonitoringScheduleId { get; set; }

        /// <summary>
        /// Gets the revised planned date.
        /// </summary>
        public PartialValueRequest<DateTime> RevisedPlannedDate { get; set; }

        /// <summary>
        /// Gets the actual date.
        /// </summary>
        public PartialValueRequest<DateTime?> ActualDate { get; set; }

        /// <summary>
        /// Gets the lab received on.
        /// </summary>
        public PartialValueRequest<DateTime?> LabReceivedOn { get; set; }
        /// <summary>
        /// Completion date and status, wrapped the same way as the other members.
        /// </summary>
        public PartialValueRequest<DateTime?> CompletedOn { get; set; }
        public PartialValueRequest<VisitState> VisitStatus { get; set; }
    }
}
