/*
 * Maps tblScheduledTaskFolder, a named folder. Its tasks are reached through
 * tblScheduledTaskFolder_ScheduledTask join rows rather than through a key on the task.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Entities.ScheduledTasks
{
    [Table("tblScheduledTaskFolder")]
    public class tblScheduledTaskFolder
    {
        /// <summary>
        /// Starts the join set empty so tasks can be added to a new folder before it is saved.
        /// </summary>
        public tblScheduledTaskFolder()
        {
            tblScheduledTaskFolder_ScheduledTasks = new HashSet<tblScheduledTaskFolder_ScheduledTask>();
        }

        [Key]
        public int lScheduledTaskFolderID { get; set; }

        [StringLength(100)]
        public string sFolder { get; set; }

        public virtual ICollection<tblScheduledTaskFolder_ScheduledTask> tblScheduledTaskFolder_ScheduledTasks { get; set; }
    }
}
