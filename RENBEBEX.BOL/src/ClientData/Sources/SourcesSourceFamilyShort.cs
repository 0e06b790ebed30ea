/*
 * Represents a source group, filled from the group list or the group load result, or left empty.
 * Both paths copy the same columns; load also sets sUpdateUser and the text form of dtUpdate.
 * Neither constructor sets sName, dtDate_Deleted or sKey.
 */
using System;
using System.Globalization;
using RENBEBEX.DAL;
namespace RENBEBEX.BOL.ClientData.Sources;
public class SourcesSourceFamilyShort
{
    public SourcesSourceFamilyShort() { }

    //usp_SourceGroup_List_Result
    public SourcesSourceFamilyShort(usp_SourceGroup_List_Result pItem)
    {
        lGroupID = pItem.lGroupID;
        sLongName = pItem.sLongName;
        sShortName = pItem.sShortName;
        lUpdateUserID = pItem.lUpdateUserID;
        dtUpdate = pItem.dtUpdate;
        // The boolean flag is stored as 1 or 0 in a non-nullable int.
        bDeleted = pItem.bDeleted ? 1 : 0;
        sComment = pItem.sComment;
        // Convert.ToInt32 turns a null status into 0, because lStatusID cannot hold null; the
        // invariant culture is passed as the format provider.
        lStatusID = Convert.ToInt32(pItem.lStatusID, CultureInfo.InvariantCulture);
    }

    //usp_SourceGroup_Load_Result
    public SourcesSourceFamilyShort(usp_SourceGroup_Load_Result pItem)
    {
        lGroupID = pItem.lGroupID;
        sLongName = pItem.sLongName;
        sShortName = pItem.sShortName;
        lUpdateUserID = pItem.lUpdateUserID;
        dtUpdate = pItem.dtUpdate;
        // This is an empty string when dtUpdate is null; otherwise it is current culture text.
        stUpdate = dtUpdate.ToString();
        bDeleted = pItem.bDeleted ? 1 : 0;
        sComment = pItem.sComment;
        lStatusID = Convert.ToInt32(pItem.lStatusID, CultureInfo.InvariantCulture);
        sUpdateUser = pItem.sUpdateUser;
    }

    public int? lGroupID { get; set; }
    public string sLongName { get; set; }
    public string sShortName { get; set; }
    public int? lUpdateUserID { get; set; }
    public string sUpdateUser { get; set; }
    public DateTime? dtUpdate { get; set; }
    public string stUpdate { get; set; }
    public string sComment { get; set; }
    public int bDeleted { get; set; }
    public int lStatusID { get; set; }
    public string sName { get; set; }
    public DateTime dtDate_Deleted { get; set; }
    public string sKey { get; set; }
}
