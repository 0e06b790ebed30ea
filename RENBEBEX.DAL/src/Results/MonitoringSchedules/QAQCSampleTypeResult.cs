/*
 * Holds a sample type with a double quantity, a special rule name and id, a double minimum value
 * and a sample point id.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Results.MonitoringSchedules
{
    #nullable disable
    public class QAQCSampleTypeResult
    {
        public double dQuantity { get; set; }
        public string sSampleType { get; set; }
        public int lSampleTypeId { get; set; }
        public string sSampleTypeSpecialRule { get; set; }
        /// <summary>
        /// Only the sample point id is nullable, so a record may carry no sample point, while the
        /// other numbers read 0 when unset.
        /// </summary>
        public int? lSamplePointId { get; set; }
        public int lSampleTypeSpecialRuleId { get; set; }
        public double dMinValue { get; set; }
    }
}
