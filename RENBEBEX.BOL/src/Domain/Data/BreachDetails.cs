/*
 * Describes one threshold breach with the same fields as BreachedData, plus the names of the
 * sample point, site and variable involved.
 */
namespace RENBEBEX.BOL.Domain.Data
{
    public class BreachDetails
    {
        public long Id { get; set; }
        public string ThresholdLevelName { get; set; }
        public string Text { get; set; }
        public DateTime Date { get; set; }
        public int? Importance { get; set; }
        public string ThresholdName { get; set; }
        public string LevelType { get; set; }
        public int ThresholdId { get; set; }
        public string SamplePointName { get; set; }
        public string SiteName { get; set; }
        public string VariableName { get; set; }
    }
}
