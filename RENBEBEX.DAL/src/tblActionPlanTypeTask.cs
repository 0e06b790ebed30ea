/*
 * A template task within an action plan type, ordered by lOrder, with an optional action URL and
 * custom form. Tasks created from it refer back through their lActionPlanTypeTaskID and its
 * tblActionPlanTasks collection.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Collections.Generic;

namespace RENBEBEX.DAL
{
    [Table("tblActionPlanTypeTask")]
    public class tblActionPlanTypeTask
    {
        public tblActionPlanTypeTask()
        {
            tblActionPlanTasks = new HashSet<tblActionPlanTask>();
        }

        [Key]
        public int lActionPlanTypeTaskID { get; set; }

        /// <summary>
        /// A plain ID with no navigation in either class, so reaching the type takes a separate
        /// lookup by this value.
        /// </summary>
        public int lActionPlanTypeID { get; set; }

        [Required]
        [StringLength(200)]
        public string sName { get; set; }

        public int lOrder { get; set; }

        [StringLength(200)]
        public string actionURL { get; set; }

        public bool bDeleted { get; set; }
        public int? lCustomFormID { get; set; }
        public virtual ICollection<tblActionPlanTask> tblActionPlanTasks { get; set; }
    }
}
