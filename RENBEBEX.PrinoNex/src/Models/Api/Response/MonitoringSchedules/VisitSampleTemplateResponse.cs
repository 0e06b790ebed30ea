/*
 * A sample template on a visit, with its source and the variables to record; Variables stays null
 * until set.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Response.MonitoringSchedules
{
    public class VisitSampleTemplateResponse
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public int SourceId { get; set; }

        public string SourceName { get; set; }

        public ICollection<VisitVariableResponse> Variables { get; set; }
    }
}
