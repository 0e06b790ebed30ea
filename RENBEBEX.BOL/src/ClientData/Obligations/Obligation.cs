/*
 * Carries one obligation's fields between the business layer and a tblObligation row. SaveToDAL
 * copies the fields onto a row the caller supplies, writes a column only when its value differs,
 * and records the given user as the updater. The status sets two columns: the numeric status ID
 * and the deleted flag, which SharedFunctions.IsDeleted derives from it. The method does not save
 * the row itself.
 */
using RENBEBEX.DAL;
using RENBEBEX.BOL.Static_Classes;
using System;
using System.Collections.Generic;

namespace RENBEBEX.BOL.ClientData.Obligations {
    public class Obligation {
        public int ID { get; set; }
        public string sName { get; set; }
        public DateTime? dtIssue { get; set; }
        public DateTime? dtReview { get; set; }
        public string sReference { get; set; }
        public long lTypeID { get; set; }
        public int lIssuingBodyID { get; set; }
        public string sComment { get; set; }
        public eStatus eStatus { get; set; }
        public string sObligationTypeName { get; set; }
        public string sIssuingAuthorityName { get; set; }
        public List<ObligationHyperlink> HyperLinks { get; set; }

        public void SaveToDAL(long lMP5UserID, tblObligation pObligation) {
            // The stored issue date is required, so a null issue date leaves it as it is.
            if (dtIssue.HasValue && pObligation.dtObligationIssue != dtIssue) {
                pObligation.dtObligationIssue = dtIssue.Value;
            }

            // Equals on the nullable also compares nulls, so a null review date clears the stored
            // one, unlike the issue date above.
            if (!dtReview.Equals(pObligation.dtObligationReview)) {
                pObligation.dtObligationReview = dtReview;
            }

            if (pObligation.lIssuingBodyID != lIssuingBodyID) { pObligation.lIssuingBodyID = lIssuingBodyID; }

            if (pObligation.lStatusID != (byte)eStatus) { pObligation.lStatusID = (byte)eStatus; }

            if (pObligation.bDeleted != SharedFunctions.IsDeleted(eStatus)) { pObligation.bDeleted = SharedFunctions.IsDeleted(eStatus); }

            // The long type ID is cast to int before it is stored, and lMP5UserID is cast the same
            // way below.
            if (pObligation.lObligationTypeID != lTypeID) { pObligation.lObligationTypeID = (int)lTypeID; }

            if (pObligation.lUpdateUserID != lMP5UserID) { pObligation.lUpdateUserID = (int)lMP5UserID; }

            if (pObligation.sObligationComment != sComment) { pObligation.sObligationComment = sComment; }

            if (pObligation.sObligationName != sName) { pObligation.sObligationName = sName; }

            if (pObligation.sObligationReference != sReference) { pObligation.sObligationReference = sReference; }
        }
    }
}
