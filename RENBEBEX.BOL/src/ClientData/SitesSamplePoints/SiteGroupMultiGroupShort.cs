/*
 * Holds one row of the multi group list. It copies the row's columns unchanged, except that the
 * boolean deleted flag is stored as 1 for deleted and 0 otherwise.
 */
using System;
using RENBEBEX.DAL;
namespace RENBEBEX.BOL.ClientData.SitesSamplePoints;
public class SiteGroupMultiGroupShort
{
    //sp_ListGroupMulti_Result
    public SiteGroupMultiGroupShort(sp_ListGroupMulti_Result pItem)
    {
        lGroupID = pItem.lGroupID;
        sLongName = pItem.sLongName;
        sShortName = pItem.sShortName;
        lSiteID = pItem.lSiteID;
        lUpdateUserID = pItem.lUpdateUserID;
        dtUpdate = pItem.dtUpdate;
        sComment = pItem.sComment;
        bDeleted = pItem.bDeleted ? 1 : 0;
        lStatusID = pItem.lStatusID;
    }
    public int? lGroupID { get; set; }
    public string sLongName { get; set; }
    public string sShortName { get; set; }
    public int? lSiteID { get; set; }
    public int? lUpdateUserID { get; set; }
    public DateTime? dtUpdate { get; set; }
    public string sComment { get; set; }
    public int? bDeleted { get; set; }
    public int? lStatusID { get; set; }
    /// <summary>
    /// No constructor sets lDataTypeID, so it stays null unless other code assigns it.
    /// </summary>
    public int? lDataTypeID { get; set; }
}
