/*
 * Maps an exceedance result: a generated long id, the checked and compared data ids, the threshold
 * instance and rule ids, upper and lower limits, and a nullable exceedance flag.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL
{
    [Table("tblThresholdExceedance")]
    public class tblThresholdExceedance
    {
        [Key]
        public long lThresholdExceedanceID { get; set; }

        public long? lCheckedDataID { get; set; }

        public long? lComparedDataID { get; set; }

        public int? lThresholdInstanceID { get; set; }

        public double? dUpperLimit { get; set; }

        public double? dLowerLimit { get; set; }

        public int? lThresholdRuleID { get; set; }

        public bool? bExceedance { get; set; }
    }
}
