/*
 * One issuing authority, with its id, name, deleted flag, status byte and update user id. It holds
 * data only.
 */
namespace RENBEBEX.DAL
{
    public class sproc_Obligation_IssueAuthority_List_Result
    {
        public int lObligationAuthorityID { get; set; }
        public string sIssuingAuthorityName { get; set; }
        public bool bDeleted { get; set; }
        public byte lStatusID { get; set; }
        public int lUpdateUserID { get; set; }
    }
}
