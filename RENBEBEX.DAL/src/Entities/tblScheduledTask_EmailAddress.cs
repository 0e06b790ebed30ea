/*
 * Links a scheduled task to a contact by id, one row per pair, with navigations to both; the
 * properties map to the lScheduledTaskId and lContactId columns.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace RENBEBEX.DAL.Entities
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
