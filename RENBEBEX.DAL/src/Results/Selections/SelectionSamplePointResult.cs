/*
 * Holds one sample point id under the all-lowercase name lsamplepointid.
 */
namespace RENBEBEX.DAL.Results.Selections;

public partial class SelectionSamplePointResult
{
    public int lsamplepointid { get; set; }
}
