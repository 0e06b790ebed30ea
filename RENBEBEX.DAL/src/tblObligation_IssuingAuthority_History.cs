/*
 * Entity Framework entity holding a history row for an issuing authority's name, deletion flag and
 * status. All columns except the key are nullable.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace RENBEBEX.DAL
{
    public class tblObligation_IssuingAuthority_History
    {
        [Key]
        public int lObligationIssuingAuthorityHistoryID { get; set; }
        public Nullable<int> lObligationAuthorityID { get; set; }
        public string sIssuingAuthorityName { get; set; }
        public Nullable<bool> bDeleted { get; set; }
        public Nullable<byte> lStatusID { get; set; }
        public Nullable<int> lUpdateUserID { get; set; }
    }
}
