/*
 * Entity Framework entity holding a history row for a condition's link to a monitoring schedule.
 * Every column except the key may be null.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace RENBEBEX.DAL
{
    public class tblObligation_ConditionMonitoringSchedule_History
    {
        [Key]
        public int lConditionMonitoringScheduleHistoryID { get; set; }
        public Nullable<int> lConditionID { get; set; }
        public Nullable<int> lMonitoringScheduleID { get; set; }
        public Nullable<bool> bDeleted { get; set; }
        public Nullable<byte> lStatusID { get; set; }
        public Nullable<int> lUpdateUserID { get; set; }
    }
}
