/*
 * Entity row for a named action plan of a given type, optionally tied to a site, holding its tasks
 * in tblActionPlanTasks and pointing back to its type through tblActionPlanType.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace RENBEBEX.DAL.Entities.ActionCentre
{
    [Table("tblActionPlan")]
    public partial class tblActionPlan
    {
        public tblActionPlan()
        {
            // Starts the task set empty rather than null, so tasks can be added to a new plan
            // before any are loaded.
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
