/*
 * Entity Framework entity holding a history row for a condition's link to a scheduled task. All
 * non-key columns are nullable.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace RENBEBEX.DAL
{
    public class tblObligation_ConditionScheduledTask_History
    {
        [Key]
        public int lConditionScheduledTaskHistoryID { get; set; }
        public Nullable<int> lConditionID { get; set; }
        public Nullable<int> lScheduledTaskID { get; set; }
        public Nullable<bool> bDeleted { get; set; }
        public Nullable<byte> lStatusID { get; set; }
        public Nullable<int> lUpdateUserID { get; set; }
    }
}
