/*
 * Holds a single nullable string, which is null until assigned.
 */
namespace RENBEBEX.DAL.SprocResults.SampleRef;
public class GenerateNextSampleRefResult
{
  public string? sNewSampleRef
  {
    get;
    set;
  }
}
