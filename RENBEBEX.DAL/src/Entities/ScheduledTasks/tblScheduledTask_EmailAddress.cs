/*
 * Join row that links a scheduled task to a contact. Column attributes map both ids to differently
 * named columns, lScheduledTaskId and lContactId.
 */
using System.ComponentModel.DataAnnotations.Schema;
using RENBEBEX.DAL.Entities.Contacts;

namespace RENBEBEX.DAL.Entities.ScheduledTasks
{
    [Table("tblScheduledTask_EmailAddress")]
    public class tblScheduledTask_EmailAddress
    {
        [Column("lScheduledTaskId")]
        public int ScheduledTaskId { get; set; }

        public tblScheduledTask tblScheduledTask { get; set; }

        [Column("lContactId")]
        public int ContactId { get; set; }

        public tblContact tblContact { get; set; }
    }
}
