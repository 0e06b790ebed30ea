/*
 * Plain data holder for one group row: identifiers, names, audit values, status, contact and five
 * text slots, with no behaviour. Nullable members may be absent, and non-nullable value members
 * hold their defaults until set.
 */
namespace RENBEBEX.DAL.SprocResults.SamplePointGroups;
public class SamplePointGroupResult
{
  public int lGroupId
  {
    get;
    set;
  }
  public string? sLongName
  {
    get;
    set;
  }
  public string? sShortName
  {
    get;
    set;
  }
  public int lSiteId
  {
    get;
    set;
  }
  public int lUpdateUserId
  {
    get;
    set;
  }
  /// <summary>
  /// This is not nullable, so an unset value reads as DateTime.MinValue rather than null.
  /// </summary>
  public DateTime dtUpdate
  {
    get;
    set;
  }
  public string? sComment
  {
    get;
    set;
  }
  /// <summary>
  /// It is a byte, so only 0 to 255 fit, and it reads zero until set.
  /// </summary>
  public byte lStatusId
  {
    get;
    set;
  }
  public int? lContactId
  {
    get;
    set;
  }
  public string? sUDF1
  {
    get;
    set;
  }
  public string? sUDF2
  {
    get;
    set;
  }
  public string? sUDF3
  {
    get;
    set;
  }
  public string? sUDF4
  {
    get;
    set;
  }
  public string? sUDF5
  {
    get;
    set;
  }
  public bool bDeleted
  {
    get;
    set;
  }
}
