/*
 * Pairs an optional sample type id with an optional name.
 */
namespace RENBEBEX.DAL.Results.Selections;

public partial class sproc_WEB_GiveMeSampleTypeListForMDEBySelection_Result
{
    public int? lSampleTypeID { get; set; }

    public string? sSampleTypeName { get; set; }
}
