/*
 * Holds one task inside an action plan. It is tied by ID and navigation to its plan, its status,
 * the template task from the plan type, an optional custom form and an optional user.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL
{
    [Table("tblActionPlanTask")]
    public class tblActionPlanTask
    {
        [Key]
        public int lActionPlanTaskID { get; set; }

        [Required]
        [StringLength(200)]
        public string sNameTask { get; set; }

        public string sDescription { get; set; }
        public int lActionPlanTaskStatusID { get; set; }
        public DateTime dtDateCreated { get; set; }
        /// <summary>
        /// Nullable, so a task can exist with no due date. dtDateCreated is non-nullable and stays
        /// DateTime.MinValue unless it is set.
        /// </summary>
        public DateTime? dtDateDue { get; set; }
        public int lOrder { get; set; }
        public int lActionPlanID { get; set; }
        public int lActionPlanTypeTaskID { get; set; }
        public int? lUserID { get; set; }
        /// <summary>
        /// lCustomFormID and lCustomFormEntryID are both optional, and only lCustomFormID has a
        /// matching navigation in this class.
        /// </summary>
        public int? lCustomFormID { get; set; }
        public int? lCustomFormEntryID { get; set; }
        public virtual tblActionPlan tblActionPlan { get; set; }
        public virtual tblActionPlanTaskStatu tblActionPlanTaskStatu { get; set; }
        public virtual tblActionPlanTypeTask tblActionPlanTypeTask { get; set; }
        public virtual tblCustomForm tblCustomForm { get; set; }
        
        public virtual tblUser tblUser { get; set; }
    }
}
