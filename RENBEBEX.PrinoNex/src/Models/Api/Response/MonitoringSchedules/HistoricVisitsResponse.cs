/*
 * Wraps a sequence of field visits together with the monitoring schedule's name; the visits are
 * set only by the constructor and are stored as passed, not copied.
 */
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Api.Response.MonitoringSchedules
{
    public class HistoricVisitsResponse
    {
        public IEnumerable<FieldVisitResponse> Visits { get; private set; }
        public string MonitoringScheduleName { get; set; }
        public HistoricVisitsResponse(IEnumerable<FieldVisitResponse> visits)
        {
            Visits = visits;
        }
    }
}
