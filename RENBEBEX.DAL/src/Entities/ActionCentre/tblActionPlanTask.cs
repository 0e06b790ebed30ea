/*
 * Entity row for one task inside an action plan, made from a type-level task template and carrying
 * its status, creation and due dates, position, optional custom form and optional user.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using RENBEBEX.DAL.Entities.CustomForms;
using RENBEBEX.DAL.Entities.Users;

namespace RENBEBEX.DAL.Entities.ActionCentre
{
    [Table("tblActionPlanTask")]
    public partial class tblActionPlanTask
    {
        [Key]
        public int lActionPlanTaskID { get; set; }

        public int? lCustomFormID { get; set; }

        public int? lCustomFormEntryID { get; set; }

        [Required]
        [StringLength(200)]
        public string sNameTask { get; set; }

        public string sDescription { get; set; }

        public int lActionPlanTaskStatusID { get; set; }

        public DateTime dtDateCreated { get; set; }

        /// <summary>
        /// Null means the task has no due date, whereas dtDateCreated can never be null.
        /// </summary>
        public DateTime? dtDateDue { get; set; }

        public int lOrder { get; set; }

        public int lActionPlanID { get; set; }

        public int lActionPlanTypeTaskID { get; set; }

        /// <summary>
        /// Nullable, so the tblUser navigation below may be empty for a task.
        /// </summary>
        public int? lUserID { get; set; }

        public virtual tblActionPlan tblActionPlan { get; set; }

        public virtual tblActionPlanTaskStatu tblActionPlanTaskStatu { get; set; }

        public virtual tblActionPlanTypeTask tblActionPlanTypeTask { get; set; }

        public virtual tblCustomForm tblCustomForm { get; set; }

        public virtual tblUser tblUser { get; set; }
    }
}
