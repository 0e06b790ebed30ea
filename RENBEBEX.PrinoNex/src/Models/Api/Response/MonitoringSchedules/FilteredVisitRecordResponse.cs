/*
 * One visit record row from a filtered list, tied to its monitoring schedule by id and carrying
 * its dates, VisitRecordStatus and completion percentage.
 */
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;
using System;

namespace RENBEBEX.PrinoNex.Models.Api.Response.MonitoringSchedules
{
    public class FilteredVisitRecordResponse
    {
        public int Id { get; set; }
        public int MonitoringScheduleId { get; set; }
        public string Name { get; set; }
        public DateTime PlannedDate { get; set; }
        /// <summary>
        /// PlannedDate and RevisedPlannedDate are non-nullable, so an unset value reads as
        /// default(DateTime); only the three dates below can be null.
        /// </summary>
        public DateTime RevisedPlannedDate { get; set; }
        public DateTime? ActualDate { get; set; }
        public DateTime? LabReceivedOn { get; set; }
        public DateTime? CompletedOn { get; set; }
        public VisitRecordStatus Status { get; set; }
        public double PercentageComplete { get; set; }
    }
}
