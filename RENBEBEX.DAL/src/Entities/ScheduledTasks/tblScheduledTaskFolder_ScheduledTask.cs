/*
 * Join row pairing one scheduled task folder with one scheduled task by their ids, which gives a
 * many-to-many link between the two.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Entities.ScheduledTasks
{
    [Table("tblScheduledTaskFolder_ScheduledTask")]
    public class tblScheduledTaskFolder_ScheduledTask
    {
        public int lScheduledTaskFolderId { get; set; }

        public int lScheduledTaskId { get; set; }

        public tblScheduledTaskFolder tblScheduledTaskFolder { get; set; }

        public tblScheduledTask tblScheduledTask { get; set; }
    }
}
