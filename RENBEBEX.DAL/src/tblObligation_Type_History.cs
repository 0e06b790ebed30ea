/*
 * Entity Framework entity holding a history row for an obligation type's name, deletion flag,
 * status and updating user.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace RENBEBEX.DAL
{
    public class tblObligation_Type_History
    {
        [Key]
        public int lObligationTypeHistoryID { get; set; }
        public Nullable<int> lObligationTypeID { get; set; }
        public string sObligationTypeName { get; set; }
        public Nullable<bool> bDeleted { get; set; }
        public Nullable<byte> lStatusID { get; set; }
        public Nullable<int> lUpdateUserID { get; set; }
    }
}
