/*
 * Reduces a source to its identifier and name, built from a tblSource row or from one of four list
 * results, or left empty. lSourceID exposes the same ID as text.
 */
using System;
using RENBEBEX.DAL;
namespace RENBEBEX.BOL.ClientData.Sources;
public class SourceShort
{
    public SourceShort(tblSource sourceResult)
    {
        ID = sourceResult.lSourceID;
        sName = sourceResult.sName;
    }

    public int? ID { get; set; }
    public string sName { get; set; }
    /// <summary>
    /// Gives a text view of ID. The getter returns an empty string for null and 42 as text for 42.
    /// The setter turns null or empty into null, parses 17 into 17, and throws FormatException for
    /// non-numeric text.
    /// </summary>
    public string lSourceID
    {
        get
        {
            return Convert.ToString(ID);
        }
        set
        {
            ID = !string.IsNullOrEmpty(value) ? int.Parse(value) : (int?)null;
        }
    }

    public SourceShort()
    {
    }

    //usp_Threshold_ListSourcesSelected_Result
    public SourceShort(usp_Threshold_ListSourcesSelected_Result pItem)
    {
        ID = pItem.lSourceID;
        sName = pItem.sName;
    }

    //usp_Threshold_ListSourcesUnselected_Result
    public SourceShort(usp_Threshold_ListSourcesUnselected_Result pItem)
    {
        ID = pItem.lSourceID;
        sName = pItem.sName;
    }

    //usp_Source_ListByFamily_Result
    public SourceShort(usp_Source_ListByFamily_Result pItem)
    {
        ID = pItem.lSourceID;
        sName = pItem.sName;
    }

    //usp_Source_ListSelected_Result
    public SourceShort(usp_Source_ListSelected_Result pItem)
    {
        ID = pItem.lSourceID;
        sName = pItem.sName;
    }
}
