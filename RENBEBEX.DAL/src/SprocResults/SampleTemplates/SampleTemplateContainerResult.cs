/*
 * Combines container and preservative fields with a dQuantity double; each numeric member defaults
 * to zero and each string to null.
 */
namespace RENBEBEX.DAL.SprocResults.SampleTemplates;
public class SampleTemplateContainerResult
{
  public int lContainerTypeId
  {
    get;
    set;
  }
  public string sContainerType
  {
    get;
    set;
  }
  public double dQuantity
  {
    get;
    set;
  }
  public int lPreservativeId
  {
    get;
    set;
  }
  public string sPreservative
  {
    get;
    set;
  }
}
