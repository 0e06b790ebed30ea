/*
 * Entity for the filter values of a threshold rule, linked through lThresholdRuleID. It has no
 * Table attribute, so its table name comes from the model's naming conventions or configuration.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    public class tblThresholdRule_FilterList
    {
        [Key]
        public int lFilterListID { get; set; }
        public Nullable<int> lThresholdRuleID { get; set; }
        [StringLength(200)]
        public string sFilterValue { get; set; }
    
        public virtual tblThresholdRule tblThresholdRule { get; set; }
    }
}
