/*
 * Maps tblCustomForm, a named form definition with its page, data table name and optional GUID,
 * and holds the action plan tasks linked to it.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using RENBEBEX.DAL.Entities.ActionCentre;

namespace RENBEBEX.DAL.Entities.CustomForms
{
    [Table("tblCustomForm")]
    public class tblCustomForm
    {
        /// <summary>
        /// Starts ActionPlanTasks empty so tasks can be attached to a new form before it is saved.
        /// </summary>
        public tblCustomForm()
        {
            ActionPlanTasks = new HashSet<tblActionPlanTask>();
        }

        [Key]
        public int lCustomFormID { get; set; }

        [Required]
        [StringLength(200)]
        public string sName { get; set; }

        [StringLength(200)]
        public string sFormPage { get; set; }

        public bool? bDeleted { get; set; }

        public byte? lStatusID { get; set; }

        public string sDataTable { get; set; }

        public System.Guid? GUID { get; set; }

        public virtual ICollection<tblActionPlanTask> ActionPlanTasks { get; set; }
    }
}
