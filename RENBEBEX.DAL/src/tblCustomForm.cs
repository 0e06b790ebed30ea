/*
 * A custom form definition with a required name, a page, a data table name and a GUID, plus the
 * action plan tasks that refer to it through lCustomFormID.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Collections.Generic;

namespace RENBEBEX.DAL
{
    [Table("tblCustomForm")]
    public class tblCustomForm
    {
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

        /// <summary>
        /// Nullable and not computed here, unlike the computed bDeleted flags on several other
        /// entities, so code writes it directly.
        /// </summary>
        public bool? bDeleted { get; set; }
        public byte? lStatusID { get; set; }

        public string sDataTable { get; set; }
        public Guid? GUID { get; set; }
        public virtual ICollection<tblActionPlanTask> ActionPlanTasks { get; set; }
    }
}
