/*
 * Entity Framework entity holding a history row for a condition's link to a compliance grid, with
 * threshold and status ids. Only the key is required.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace RENBEBEX.DAL
{
    public class tblObligation_ConditionComplianceGrid_History
    {
        [Key]
        public int lConditionComplianceGridHistoryID { get; set; }
        public Nullable<int> lConditionID { get; set; }
        public Nullable<int> lComplianceGridID { get; set; }
        /// <summary>
        /// This nullable bool can be true, false or unset.
        /// </summary>
        public Nullable<bool> bDeleted { get; set; }
        public Nullable<byte> lStatusID { get; set; }
        public Nullable<int> lUpdateUserID { get; set; }
        public Nullable<int> lThresholdLevelTypeID { get; set; }
        public Nullable<int> lThresholdRuleID { get; set; }
        public Nullable<int> lObligationConditionID { get; set; }
    }
}
