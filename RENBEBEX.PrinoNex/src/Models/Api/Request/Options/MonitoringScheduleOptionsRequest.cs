/*
 * Monitoring schedule settings: two optional variable ids that stay null when unset, plus
 * free-text references, names, client and visit check frequency.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Request.Options
{
    public class MonitoringScheduleOptionsRequest
    {
        public int? SampleTakenVariableId { get; set; }
        public int? CommentVariableId { get; set; }
        public string AutomaticSampleRef { get; set; }
        public string AutomaticVisitRef { get; set; }
        public string UngroupedVariablesName { get; set; }
        public string Client { get; set; }
        public string OldVisitCheckFrequency { get; set; }
    }
}
