/*
 * Entity Framework entity holding a history row for a condition, with name, comment, obligation
 * and type ids.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace RENBEBEX.DAL
{
    public class tblObligation_Condition_History
    {
        [Key]
        public int lConditionHistoryID { get; set; }
        public Nullable<int> lConditionID { get; set; }
        /// <summary>
        /// Name and comment have no StringLength, so validation does not bound them.
        /// </summary>
        public string sConditionName { get; set; }
        public string sConditionComment { get; set; }
        public Nullable<int> lObligationID { get; set; }
        public Nullable<bool> bDeleted { get; set; }
        public Nullable<byte> lStatusID { get; set; }
        public Nullable<int> lUpdateUserID { get; set; }
        public Nullable<int> lObligationConditionTypeID { get; set; }
    }
}
