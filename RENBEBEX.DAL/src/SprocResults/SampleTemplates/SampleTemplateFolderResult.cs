/*
 * Pairs an integer folder identifier with its sFolder string, which is null until set.
 */
namespace RENBEBEX.DAL.SprocResults.SampleTemplates;
public class SampleTemplateFolderResult
{
  public int lSampleTemplateFolderID
  {
    get;
    set;
  }
  public string sFolder
  {
    get;
    set;
  }
}
