/*
 * Maps a named folder of scheduled tasks. Its membership is held in a join collection that the
 * constructor creates, so a new folder starts with an empty, non-null set.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using RENBEBEX.DAL.Entities;

namespace RENBEBEX.DAL
{
    [Table("tblScheduledTaskFolder")]
    public class tblScheduledTaskFolder
    {
        public tblScheduledTaskFolder()
        {
            tblScheduledTaskFolder_ScheduledTasks = new HashSet<RENBEBEX.DAL.Entities.tblScheduledTaskFolder_ScheduledTask>();
        }

        [Key]
        public int lScheduledTaskFolderID { get; set; }

        [StringLength(100)]
        public string sFolder { get; set; }

        public virtual ICollection<RENBEBEX.DAL.Entities.tblScheduledTaskFolder_ScheduledTask> tblScheduledTaskFolder_ScheduledTasks { get; set; }
    }
}
