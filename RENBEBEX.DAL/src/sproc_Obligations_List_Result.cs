/*
 * Flat row for one obligation. It holds dates, a reference, a comment, a status and flags, plus
 * the ids of its type and issuing body. Those two ids also come resolved to text in
 * sObligationTypeName and sIssuingAuthorityName.
 */
using System;

namespace RENBEBEX.DAL
{
    public class sproc_Obligations_List_Result
    {
        public int lObligationID { get; set; }
        public string sObligationName { get; set; }
        public DateTime dtObligationIssue { get; set; }
        /// <summary>
        /// This date is nullable, unlike dtObligationIssue, so a row can lack a review date. An
        /// unset dtObligationIssue reads as DateTime.MinValue.
        /// </summary>
        public DateTime? dtObligationReview { get; set; }
        public string sObligationReference { get; set; }
        public int lObligationTypeID { get; set; }
        public int lIssuingBodyID { get; set; }
        public string sObligationComment { get; set; }
        public bool bDeleted { get; set; }
        public byte lStatusID { get; set; }
        public int lUpdateUserID { get; set; }
        public int? lUdfGroupId { get; set; }
        public string sObligationTypeName { get; set; }
        public string sIssuingAuthorityName { get; set; }
    }
}
