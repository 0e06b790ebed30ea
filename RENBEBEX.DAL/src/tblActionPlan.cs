/*
 * Holds an action plan that belongs to one action plan type and owns a collection of tasks, each
 * of which points back through lActionPlanID. The constructor gives every new instance an empty
 * task set, so tasks can be added before the plan is saved without a null check.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Collections.Generic;

namespace RENBEBEX.DAL
{
    [Table("tblActionPlan")]
    public class tblActionPlan
    {
        public tblActionPlan()
        {
            tblActionPlanTasks = new HashSet<tblActionPlanTask>();
        }

        [Key]
        public int lActionPlanID { get; set; }

        [Required]
        [StringLength(200)]
        public string sName { get; set; }

        public int lActionPlanTypeID { get; set; }

        public int? lSiteID { get; set; }

        public virtual tblActionPlanType tblActionPlanType { get; set; }

        public virtual ICollection<tblActionPlanTask> tblActionPlanTasks { get; set; }

        public bool bDeleted { get; set; }
    }
}
