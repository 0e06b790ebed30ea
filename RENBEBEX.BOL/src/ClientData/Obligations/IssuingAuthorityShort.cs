/*
 * Short form of an issuing authority copied from the list stored procedure result: ID, name,
 * deleted flag, status and updating user.
 */
using RENBEBEX.DAL.Results.Obligations;

namespace RENBEBEX.BOL.ClientData.Obligations
{
    public class IssuingAuthorityShort
    {
        public IssuingAuthorityShort() { }

        public IssuingAuthorityShort(sproc_Obligation_IssueAuthority_List_Result pItem)
        {
            this.lIssuingAuthorityID = pItem.lIssuingAuthorityID;
            this.sIssuingAuthorityName = pItem.sIssuingAuthorityName;
            this.bDeleted = pItem.bDeleted;
            // The explicit cast yields an int, so after this constructor lStatusID always holds a
            // value even though the property is nullable.
            this.lStatusID = (int)pItem.lStatusID;
            this.lUpdateUserID = pItem.lUpdateUserID;
        }

        public int? lIssuingAuthorityID { get; set; }
        public string sIssuingAuthorityName { get; set; }
        public bool? bDeleted { get; set; }
        public int? lStatusID { get; set; }
        public int? lUpdateUserID { get; set; }
    }
}
