/*
 * Holds monitoring schedule options: two variable ids and nullable strings for automatic refs, the
 * ungrouped name, client and old visit check frequency.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Options
{
    public class MonitoringScheduleOptionsResponse
    {
        public int SampleTakenVariableId { get; set; }
        public int CommentVariableId { get; set; }
        public string? AutomaticSampleRef { get; set; }
        public string? AutomaticVisitRef { get; set; }
        public string? UngroupedVariablesName { get; set; }
        public string? Client { get; set; }
        /// <summary>
        /// Stored as text, not a number.
        /// </summary>
        public string? OldVisitCheckFrequency { get; set; }
    }
}
