/*
 * Join entity for the many-to-many link between scheduled task folders and scheduled tasks: each
 * row holds one folder id and one task id, plus navigations to both.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace RENBEBEX.DAL.Entities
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
