/*
 * Holds a sample point's site id, id and names, plus nullable X and Y main location coordinates
 * that stay null when absent.
 */
namespace RENBEBEX.DAL.Results.SamplePoints;

public class usp_Lists_SamplePointsForUser_Result
{
    public int lSiteID { get; set; }
    public int lSamplePointID { get; set; }
    public string sLongName { get; set; }
    public string sShortName { get; set; }
    public double? dMainLocX { get; set; }
    public double? dMainLocY { get; set; }
}
