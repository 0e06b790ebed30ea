/*
 * Entity row for a task template under an action plan type; each tblActionPlanTask made from it
 * refers back through lActionPlanTypeTaskID and is collected in tblActionPlanTasks.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Entities.ActionCentre
{
    [Table("tblActionPlanTypeTask")]
    public partial class tblActionPlanTypeTask
    {
        public tblActionPlanTypeTask()
        {
            tblActionPlanTasks = new HashSet<tblActionPlanTask>();
        }

        [Key]
        public int lActionPlanTypeTaskID { get; set; }

        /// <summary>
        /// A plain key value with no navigation property to tblActionPlanType.
        /// </summary>
        public int lActionPlanTypeID { get; set; }

        [Required]
        [StringLength(200)]
        public string sName { get; set; }

        public int lOrder { get; set; }

        /// <summary>
        /// Not [Required], so it may be null; when set, it is capped at 200 characters.
        /// </summary>
        [StringLength(200)]
        public string actionURL { get; set; }

        public bool bDeleted { get; set; }

        public int? lCustomFormID { get; set; }

        public virtual ICollection<tblActionPlanTask> tblActionPlanTasks { get; set; }
    }
}
