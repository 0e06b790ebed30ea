/*
 * Copies a suite's id and long name from a usp_Suite_ListSelected_Result row.
 */
using RENBEBEX.DAL.Results.Variables;

namespace RENBEBEX.BOL.ClientData.Variables;

public class SuiteShort
{
    public int? lSuiteID { get; set; }

    public int? lThresholdID { get; set; }

    public string sLongName { get; set; }

    public SuiteShort(usp_Suite_ListSelected_Result pItem)
    {
        // The constructor reads no threshold id from the row; lThresholdID is always set to null.
        this.lThresholdID = null;
        this.lSuiteID = pItem.lSuiteID;
        this.sLongName = pItem.sLongName;
    }
}
