/*
 * Lightweight issuing-authority record with nullable fields. It can be built empty or from one
 * result row of the issue-authority list procedure.
 */
using RENBEBEX.DAL;
using RENBEBEX.DAL.Gateway;

namespace RENBEBEX.BOL.ClientData.Obligations;

public class ObligationIssuingAuthorityShort
{
    public int? lObligationAuthorityID { get; set; }

    public string sIssuingAuthorityName { get; set; }

    public bool? bDeleted { get; set; }

    public int? lStatusID { get; set; }

    public int? lUpdateUserID { get; set; }

    public ObligationIssuingAuthorityShort()
    {
    }

    /// <summary>
    /// Copies all five fields one to one, so pItem must not be null.
    /// </summary>
    public ObligationIssuingAuthorityShort(sproc_Obligation_IssueAuthority_List_Result pItem)
    {
        lObligationAuthorityID = pItem.lObligationAuthorityID;
        sIssuingAuthorityName = pItem.sIssuingAuthorityName;
        bDeleted = pItem.bDeleted;
        lStatusID = pItem.lStatusID;
        lUpdateUserID = pItem.lUpdateUserID;
    }
}
