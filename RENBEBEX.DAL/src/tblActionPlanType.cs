/*
 * An action plan type, the parent of many action plans, with flags for deletion, for site plans
 * and for adding matching data automatically.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Collections.Generic;

namespace RENBEBEX.DAL
{
    [Table("tblActionPlanType")]
    public class tblActionPlanType
    {
        /// <summary>
        /// Starts with an empty plan set, so plans can be attached to a new type without a null
        /// check.
        /// </summary>
        public tblActionPlanType()
        {
            tblActionPlans = new HashSet<tblActionPlan>();
        }

        [Key]
        public int lActionPlanTypeID { get; set; }

        [Required]
        [StringLength(200)]
        public string sTypeName { get; set; }

        public bool bDeleted { get; set; }

        public bool bIsSitePlan { get; set; }

        public bool bAutoAddMatchingData { get; set; }

        public virtual ICollection<tblActionPlan> tblActionPlans { get; set; }
    }
}
