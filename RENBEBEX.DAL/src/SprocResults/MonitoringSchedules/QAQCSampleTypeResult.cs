/*
 * Holds a sample type's quantity and minimum value as doubles, with its name, id and special rule
 * id and text.
 */
namespace RENBEBEX.DAL.SprocResults.MonitoringSchedules
{
    public class QAQCSampleTypeResult
    {
        public double dQuantity       { get; set; }
        public string sSampleType     { get; set; } = null!;
        public int    lSampleTypeId   { get; set; }
        public string sSampleTypeSpecialRule { get; set; } = null!;
        /// <summary>
        /// Nullable, so an entry may carry no sample point id.
        /// </summary>
        public int?   lSamplePointId  { get; set; }
        public int    lSampleTypeSpecialRuleId { get; set; }
        public double dMinValue       { get; set; }
    }
}
