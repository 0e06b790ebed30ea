namespace RENBEBEX.DAL.SprocResults;

/// <summary>
/// Holds area settings with an owner and optional selection, user-defined-field group, sample point
/// and site links, each optional link being Nullable&lt;int&gt;. bRemoved is a plain bool whereas
/// bDeleted is Nullable&lt;bool&gt;, so only bDeleted has a null state. sCoordinates is kept as a
/// single string.
/// </summary>
public class usp_MapArea_Selection_Result
{
    public int Id { get; set; }
    public string sName { get; set; }
    public int lOwnerId { get; set; }
    public Nullable<int> lSelectionId { get; set; }
    public string sColour { get; set; }
    public string sType { get; set; }
    public string sCoordinates { get; set; }
    public bool bRemoved { get; set; }
    public Nullable<bool> bDeleted { get; set; }
    public bool bVisible { get; set; }
    public bool bFillArea { get; set; }
    /// <summary>
    /// This is a plain double with no range check in this class.
    /// </summary>
    public double dOpacity { get; set; }
    public Nullable<int> lUserDefinedFieldGroupId { get; set; }
    public Nullable<int> lSamplePointID { get; set; }
    public string SamplePointName { get; set; }
    public Nullable<int> lSiteID { get; set; }
    public string SiteName { get; set; }
}
