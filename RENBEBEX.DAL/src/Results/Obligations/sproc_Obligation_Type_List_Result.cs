/*
 * Holds an obligation type's id and name, with a deleted flag, a byte status id and an update user
 * id.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Results.Obligations
{
    #nullable disable
    public class sproc_Obligation_Type_List_Result
    {
        public int lObligationTypeID { get; set; }
        public string sObligationTypeName { get; set; }
        public bool bDeleted { get; set; }
        public byte lStatusID { get; set; }
        public int lUpdateUserID { get; set; }
    }
}
