/*
 * A status lookup that many action plan tasks point to. It has no Table attribute, so its table
 * name comes from the context's conventions or configuration.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL
{
    public class tblActionPlanTaskStatu
    {
        public tblActionPlanTaskStatu()
        {
            tblActionPlanTasks = new HashSet<tblActionPlanTask>();
        }
        /// <summary>
        /// Generation is switched off, so code must supply the status ID when inserting.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lActionPlanTaskStatusID { get; set; }

        [Required]
        [StringLength(200)]
        public string sStatusName { get; set; }
        public virtual ICollection<tblActionPlanTask> tblActionPlanTasks { get; set; }
    }
}
