/*
 * Represents a source with its update details, contact, five user-defined text fields and status,
 * filled from one of five results or left empty. The list, by-family and load constructors copy
 * the same columns; load also fills sUpdateUser and the text form of dtUpdate. The deleted-list
 * constructor sets only the deletion date, key and name, and the not-in-family constructor sets
 * only the identifier and name. Any field a path does not set keeps its default: null, or
 * DateTime.MinValue for dtDate_Deleted.
 */
using System;
using RENBEBEX.DAL;
namespace RENBEBEX.BOL.ClientData.Sources;
public class Source
{
    public int? lSourceID { get; set; }
    public string sName { get; set; }
    public int? lUpdateUserID { get; set; }
    public string sUpdateUser { get; set; }
    public DateTime? dtUpdate { get; set; }
    public string stUpdate { get; set; }
    public int? lContactID { get; set; }
    public string sComment { get; set; }
    public int? bDeleted { get; set; }
    public bool? bPreset { get; set; }
    public string sUDF1 { get; set; }
    public string sUDF2 { get; set; }
    public string sUDF3 { get; set; }
    public string sUDF4 { get; set; }
    public string sUDF5 { get; set; }
    public int? lStatusID { get; set; }
    public bool? bShowInMPField { get; set; }
    /// <summary>
    /// This property is not nullable, so a missing deletion date cannot be stored as null here.
    /// </summary>
    public DateTime dtDate_Deleted { get; set; }
    public string sKey { get; set; }

    public Source() { }

    public Source(usp_Source_List_Result pItem)
    {
        lSourceID = pItem.lSourceID;
        sName = pItem.sName;
        lUpdateUserID = pItem.lUpdateUserID;
        dtUpdate = pItem.dtUpdate;
        lContactID = pItem.lContactID;
        sComment = pItem.sComment;
        // The bool flag becomes 1 when the source is flagged deleted and 0 otherwise.
        bDeleted = pItem.bDeleted ? 1 : 0;
        bPreset = pItem.bPreset;
        sUDF1 = pItem.sUDF1;
        sUDF2 = pItem.sUDF2;
        sUDF3 = pItem.sUDF3;
        sUDF4 = pItem.sUDF4;
        sUDF5 = pItem.sUDF5;
        lStatusID = pItem.lStatusID;
        bShowInMPField = pItem.bShowInMPField;
    }

    //usp_Source_ListDeleted_Result
    public Source(usp_Source_ListDeleted_Result pItem)
    {
        // A null deletion date falls back to default(DateTime), which is DateTime.MinValue,
        // because dtDate_Deleted cannot hold null.
        dtDate_Deleted = pItem.Date_Deleted ?? default(DateTime);
        sKey = pItem.sKey;
        sName = pItem.Name;
    }

    //usp_Source_ListByFamily_Result
    public Source(usp_Source_ListByFamily_Result pItem)
    {
        lSourceID = pItem.lSourceID;
        sName = pItem.sName;
        lUpdateUserID = pItem.lUpdateUserID;
        dtUpdate = pItem.dtUpdate;
        lContactID = pItem.lContactID;
        sComment = pItem.sComment;
        bDeleted = pItem.bDeleted ? 1 : 0;
        bPreset = pItem.bPreset;
        sUDF1 = pItem.sUDF1;
        sUDF2 = pItem.sUDF2;
        sUDF3 = pItem.sUDF3;
        sUDF4 = pItem.sUDF4;
        sUDF5 = pItem.sUDF5;
        lStatusID = pItem.lStatusID;
        bShowInMPField = pItem.bShowInMPField;
    }

    //usp_Source_Load_Result
    public Source(usp_Source_Load_Result pItem)
    {
        lSourceID = pItem.lSourceID;
        sName = pItem.sName;
        lUpdateUserID = pItem.lUpdateUserID;
        dtUpdate = pItem.dtUpdate;
        // Formatting the nullable copy turns a null dtUpdate into an empty stUpdate, and a present
        // value into current culture text.
        var dtUpdateToString = dtUpdate;
        stUpdate = dtUpdateToString.ToString();
        lContactID = pItem.lContactID;
        sComment = pItem.sComment;
        bDeleted = pItem.bDeleted ? 1 : 0;
        bPreset = pItem.bPreset;
        sUDF1 = pItem.sUDF1;
        sUDF2 = pItem.sUDF2;
        sUDF3 = pItem.sUDF3;
        sUDF4 = pItem.sUDF4;
        sUDF5 = pItem.sUDF5;
        lStatusID = pItem.lStatusID;
        bShowInMPField = pItem.bShowInMPField;
        sUpdateUser = pItem.sUpdateUser;
    }

    /// <summary>
    /// Only the identifier and name are set, so every other property stays null or default.
    /// </summary>
    public Source(usp_Source_ListNotInFamily_Result pItem)
    {
        lSourceID = pItem.lSourceID;
        sName = pItem.sName;
    }
}
