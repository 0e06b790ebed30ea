/*
 * Represents a group within a site, filled from one of three results: the site group list, the
 * single group load, or the deleted group list. The list and load paths copy the same columns;
 * load also adds the update user and a text form of the update time. The deleted path sets only
 * the deletion date, its text, the key and the name, and leaves the rest null.
 */
using System;
using RENBEBEX.DAL;
namespace RENBEBEX.BOL.ClientData.SitesSamplePoints;
public class SiteGroupGroupShort
{
    //sp_ListGroupBySite_Result
    public SiteGroupGroupShort(sp_ListGroupBySite_Result pItem)
    {
        lGroupID = pItem.lGroupID;
        sLongName = pItem.sLongName;
        sShortName = pItem.sShortName;
        lSiteID = pItem.lSiteID;
        lUpdateUserID = pItem.lUpdateUserID;
        dtUpdate = pItem.dtUpdate;
        sComment = pItem.sComment;
        // The source flag is a plain bool and is stored as 1 or 0, so bDeleted is never null on
        // this path.
        bDeleted = pItem.bDeleted ? 1 : 0;
        lStatusID = pItem.lStatusID;
    }

    //sp_LoadGroup_Result
    public SiteGroupGroupShort(sp_LoadGroup_Result pItem)
    {
        lGroupID = pItem.lGroupID;
        sLongName = pItem.sLongName;
        sShortName = pItem.sShortName;
        lSiteID = pItem.lSiteID;
        lUpdateUserID = pItem.lUpdateUserID;
        dtUpdate = pItem.dtUpdate;
        // This is an empty string when dtUpdate is null; otherwise it is the time in current
        // culture format.
        stUpdate = dtUpdate.ToString();
        sComment = pItem.sComment;
        bDeleted = pItem.bDeleted ? 1 : 0;
        lStatusID = pItem.lStatusID;
        sUpdateUser = pItem.sUpdateUser;
    }

    //usp_Group_ListDeleted_Result
    public SiteGroupGroupShort(usp_Group_ListDeleted_Result pItem)
    {
        Date_Deleted = pItem.Date_Deleted;
        sDate_Deleted = Date_Deleted.ToString();
        sKey = pItem.sKey;
        // The deleted list supplies the name in a column called Name, which lands in sLongName,
        // while sShortName stays null.
        sLongName = pItem.Name;
    }
    public int? lGroupID { get; set; }
    public string sLongName { get; set; }
    public string sShortName { get; set; }
    public int? lSiteID { get; set; }
    public int? lUpdateUserID { get; set; }
    public string sUpdateUser { get; set; }
    public DateTime? dtUpdate { get; set; }
    public string stUpdate { get; set; }
    public string sComment { get; set; }
    public int? bDeleted { get; set; }
    public int? lStatusID { get; set; }
    public DateTime? Date_Deleted { get; set; }
    public string sDate_Deleted { get; set; }
    public string sKey { get; set; }
}
