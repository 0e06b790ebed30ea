/*
 * Holds the full set of values for one site as plain settable properties, with no behaviour or
 * validation. Non-nullable value members such as lContactID, lUpdateUserID and bDeleted read 0 or
 * false when never set. In contrast, dtUpdate, the three dLoc doubles, lStatusID,
 * lSpecialSiteCodeID and the primary and tertiary contact IDs are nullable and read null.
 */
namespace RENBEBEX.DAL.SprocResults.Sites;

public class GetSiteResult
{
    public int lSiteID { get; set; }
    public string sLongName { get; set; }
    public string sShortName { get; set; }
    public double? dLocX { get; set; }
    public double? dLocY { get; set; }
    public double? dLocZ { get; set; }
    public string sClient { get; set; }
    /// <summary>
    /// Non-nullable, unlike lPrimaryContactID and lTertiaryContactID below, so an unset value is 0
    /// rather than null.
    /// </summary>
    public int lContactID { get; set; }
    public DateTime? dtUpdate { get; set; }
    public int lUpdateUserID { get; set; }
    public string sComment { get; set; }
    public bool bDeleted { get; set; }
    public string sAddress { get; set; }
    public string sTown { get; set; }
    public string sCounty { get; set; }
    public string sCountry { get; set; }
    public string sPostcode { get; set; }
    public string sEmail { get; set; }
    public string sPhone { get; set; }
    public string sMobile { get; set; }
    public string sPermitNumber { get; set; }
    public string sUDF1 { get; set; }
    public string sUDF2 { get; set; }
    public string sUDF3 { get; set; }
    public string sUDF4 { get; set; }
    public string sUDF5 { get; set; }
    public int? lPrimaryContactID { get; set; }
    public int? lTertiaryContactID { get; set; }
    public byte? lStatusID { get; set; }
    public int? lSpecialSiteCodeID { get; set; }
}
