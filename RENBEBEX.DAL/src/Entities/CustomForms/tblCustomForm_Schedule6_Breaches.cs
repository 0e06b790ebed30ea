using System;
using System.ComponentModel.DataAnnotations;

namespace RENBEBEX.DAL.Entities.CustomForms
{
    /// <summary>
    /// Has no [Table] attribute, so the table name comes from the context configuration or the
    /// class name.
    /// </summary>
    public class tblCustomForm_Schedule6_Breaches
    {
        /// <summary>
        /// Key field, identity. Primary key
        /// </summary>
        [Key]
        public int lSchedule6BreachID { get; set; }

        /// <summary>
        /// Key reference into active action plan tasks
        /// </summary>
        public int lActionPlanID { get; set; }

        /// <summary>
        /// Reference to a datapoint - may be reference into table seeded with recent breaches, or actual tblData lData ID field
        /// </summary>
        public long lDataPointID { get; set; }

        /// <summary>
        /// Key reference into active site ID table
        /// </summary>
        public int lSiteID { get; set; }

        /// <summary>
        /// Key reference into active site long name
        /// </summary>
        [Required]
        [StringLength(50)]
        public string sSiteLongName { get; set; }

        /// <summary>
        /// Key reference into active samplepoint table
        /// </summary>
        public int lSamplePointID { get; set; }

        /// <summary>
        /// String long name
        /// </summary>
        [Required]
        [StringLength(50)]
        public string sSamplePointLongName { get; set; }

        /// <summary>
        /// Key reference to a variable
        /// </summary>
        public int lVariableID { get; set; }

        /// <summary>
        /// Variable long name
        /// </summary>
        [StringLength(1000)]
        public string sVariableLongName { get; set; }

        /// <summary>
        /// Date/time of the datapoint
        /// </summary>
        public DateTime dtDate { get; set; }

        /// <summary>
        /// Value breached
        /// </summary>
        public double dValue { get; set; }

        /// <summary>
        /// Lowest value at which there can be a breach - so number can go higher - table values therefore for example 10<X<20
        /// </summary>
        public double? dLowerLimit { get; set; }

        /// <summary>
        /// Upper limit of breach - variable may go lower
        /// </summary>
        public double? dUpperLimit { get; set; }
    }
}
