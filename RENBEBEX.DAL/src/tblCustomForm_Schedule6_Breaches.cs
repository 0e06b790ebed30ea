/*
 * A breach record that ties an action plan to a data point. It stores the site, sample point and
 * variable both as IDs and as long names, together with the value, date and limits.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL
{
    public class tblCustomForm_Schedule6_Breaches
    {
        [Key]
        public int lSchedule6BreachID { get; set; }
        public int lActionPlanID { get; set; }
        public long lDataPointID { get; set; }
        public int lSiteID { get; set; }
        [Required]
        [StringLength(50)]
        public string sSiteLongName { get; set; }
        public int lSamplePointID { get; set; }
        [Required]
        [StringLength(50)]
        public string sSamplePointLongName { get; set; }
        public int lVariableID { get; set; }
        [StringLength(1000)]
        public string sVariableLongName { get; set; }
        public DateTime dtDate { get; set; }
        public double dValue { get; set; }
        /// <summary>
        /// Both limits are nullable, so a breach row may carry only a lower limit or only an upper
        /// limit.
        /// </summary>
        public double? dLowerLimit { get; set; }
        public double? dUpperLimit { get; set; }
    }
}
