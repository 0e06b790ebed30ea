/*
 * Holds the name, key and deletion flag returned by a name check, taken either from the result row
 * or from fixed defaults.
 */
using RENBEBEX.DAL;
namespace RENBEBEX.BOL.ClientData.SitesSamplePoints;
public class SiteGroupCheckName
{
    /// <summary>
    /// Fills both strings with the same fixed literal and marks the entry as not deleted, so no
    /// property starts out null.
    /// </summary>
    public SiteGroupCheckName()
    {
        sName = "fake";
        sKey = "fake";
        bDeleted = false;
    }
    //sp_CheckForName_Result
    public SiteGroupCheckName(sp_CheckForName_Result pItem)
    {
        sName = pItem.sName;
        sKey = pItem.sKey;
        bDeleted = pItem.bDeleted;
    }
    public string sName { get; set; }
    public string sKey { get; set; }
    public bool? bDeleted { get; set; }
}
