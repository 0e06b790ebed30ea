/*
 * Short form of an obligation type copied from its list stored procedure result: ID, name, deleted
 * flag, status and updating user.
 */
using RENBEBEX.DAL.Results.Obligations;

namespace RENBEBEX.BOL.ClientData.Obligations
{
    public class ObligationTypeShort
    {
        public ObligationTypeShort() { }

        public ObligationTypeShort(sproc_Obligation_Type_List_Result pItem)
        {
            this.lObligationTypeID = pItem.lObligationTypeID;
            this.sObligationTypeName = pItem.sObligationTypeName;
            this.bDeleted = pItem.bDeleted;
            // The cast to int means lStatusID always has a value after this constructor, even
            // though the property is nullable.
            this.lStatusID = (int)pItem.lStatusID;
            this.lUpdateUserID = pItem.lUpdateUserID;
        }

        public int? lObligationTypeID { get; set; }
        public string sObligationTypeName { get; set; }
        public bool? bDeleted { get; set; }
        public int? lStatusID { get; set; }
        public int? lUpdateUserID { get; set; }
    }
}
