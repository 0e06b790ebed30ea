/*
 * Pairs a monitoring schedule id with a visit date; neither field is nullable.
 */
using System;

namespace RENBEBEX.PrinoNex.Models.Api.Request.MonitoringSchedules
{
    public class CreateFutureVisitRecordRequest
    {
        public int MonitoringScheduleId { get; set; }
        public DateTime VisitDate { get; set; }
    }
}
