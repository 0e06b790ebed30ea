/*
 * Holds field visits passed in and fixed by the constructor, plus an optional schedule name.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.MonitoringSchedules;
public class HistoricVisitsResponse(IEnumerable<FieldVisitResponse> visits)
{
    public IEnumerable<FieldVisitResponse> Visits { get; private set; } = visits;
    public string? MonitoringScheduleName { get; set; }
}
