/*
 * Entity Framework entity holding a history row for an obligation. It records name, reference,
 * issue and review dates, type and issuing-body ids, comment and status. The entity has no Table
 * attribute, so its table name comes from conventions or from configuration elsewhere in the
 * context.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace RENBEBEX.DAL
{
    public class tblObligation_History
    {
        [Key]
        public int lObligationHistoryID { get; set; }
        public Nullable<int> lObligationID { get; set; }
        /// <summary>
        /// Both name and reference are limited to 500 characters when validated.
        /// </summary>
        [StringLength(500)]
        public string sObligationName { get; set; }
        public Nullable<System.DateTime> dtObligationIssue { get; set; }
        public Nullable<System.DateTime> dtObligationReview { get; set; }
        [StringLength(500)]
        public string sObligationReference { get; set; }
        public Nullable<int> lObligationTypeID { get; set; }
        public Nullable<int> lIssuingBodyID { get; set; }
        public string sObligationComment { get; set; }
        public Nullable<bool> bDeleted { get; set; }
        public Nullable<byte> lStatusID { get; set; }
        public Nullable<int> lUpdateUserID { get; set; }
    }
}
