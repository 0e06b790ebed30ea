/*
 * Groups the string arrays that describe a threshold rule grid alongside its id and rule id.
 */
namespace RENBEBEX.BOL.Domain.Thresholds
{
    public class ThresholdRuleGrid
    {
        public int Id { get; set; }
        public int ThresholdRuleId { get; set; }
        /// <summary>
        /// Each array is set on its own; nothing here keeps their lengths in step, and any of them
        /// may be null.
        /// </summary>
        public string[] ThresholdLevelTypes { get; set; }
        public string[] SamplePoints { get; set; }
        public string[] ThresholdLevels { get; set; }
        public string[] ThresholdRuleInstances { get; set; }
        public string[] Variables { get; set; }
        public string[] ColumnNames { get; set; }
        public string[] InsertedValues { get; set; }
        public string[] DeletedValues { get; set; }
        public string[] Names { get; set; }
        public string[] Actions { get; set; }
        public string[] Comments { get; set; }
    }
}
