/*
 * Holds five settable values with no behaviour; bDeleted is an int rather than a bool, so callers
 * compare it as a number.
 */
namespace RENBEBEX.DAL.SprocResults.SamplePointTypes;

public class SamplePointTypeResult
{
    public int lSamplePointTypeID { get; set; }
    public string sSamplePointType { get; set; }
    public int bDeleted { get; set; }
    public bool? bViewLog { get; set; }
    public short? ySpecialTypeID { get; set; }
}
