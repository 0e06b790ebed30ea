/*
 * Holds one site id.
 */
namespace RENBEBEX.DAL.Results.Selections;

public partial class SelectionDerivedSiteResult
{
    public int lSiteID { get; set; }
}
