/*
 * Pairs a visit record id with a planned date; neither field is nullable.
 */
using System;

namespace RENBEBEX.PrinoNex.Models.Api.Request.MonitoringSchedules
{
    public class VisitRecordSampleDelayCheckRequest
    {
        public int VisitRecordId { get; set; }
        public DateTime PlannedDate { get; set; }
    }
}
