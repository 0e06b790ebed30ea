/*
 * Summary of one field visit: id, name, completion percentage and checkout flag; the planned date
 * and source id are nullable, so either can be absent.
 */
using System;

namespace RENBEBEX.PrinoNex.Models.Api.Response.MonitoringSchedules
{
    public class FieldVisitResponse
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public DateTime? PlannedDate { get; set; }
        public double FieldPercentageComplete { get; set; }
        public bool CheckedOut { get; set; }
        public int? SourceId { get; set; }
    }
}
