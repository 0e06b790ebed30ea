/*
 * Pairs a group id with a sample point id.
 */
namespace RENBEBEX.DAL.Results.SamplePoints;

public class usp_Lists_GroupSamplePoints_Result
{
    public int lGroupID { get; set; }
    public int lSamplePointID { get; set; }
}
