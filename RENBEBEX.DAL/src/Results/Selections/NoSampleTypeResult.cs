/*
 * Holds one sample type id.
 */
namespace RENBEBEX.DAL.Results.Selections;

public partial class NoSampleTypeResult
{
    public int lSampleTypeId { get; set; }
}
