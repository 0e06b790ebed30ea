/*
 * Plain data holder for one sample row: identifier, reference, timestamps, source, sample point
 * and sample type identifiers, comments, five text slots and flags. Apart from lSampleId and
 * sSampleRef, every member is nullable, so each can be missing.
 */
namespace RENBEBEX.DAL.SprocResults.Samples;
public class SampleResult
{
  public int lSampleId
  {
    get;
    set;
  }
  /// <summary>
  /// This is declared non-nullable but has no initializer, so it is null until assigned.
  /// </summary>
  public string sSampleRef
  {
    get;
    set;
  }
  public DateTime? dtSampleTaken
  {
    get;
    set;
  }
  public string? sComment
  {
    get;
    set;
  }
  public DateTime? dtAnalysis
  {
    get;
    set;
  }
  public int? lSourceId
  {
    get;
    set;
  }
  public int? lSamplePointId
  {
    get;
    set;
  }
  public string? sInternalComment
  {
    get;
    set;
  }
  public int? lSampleTypeId
  {
    get;
    set;
  }
  public DateTime? dtSampleReceived
  {
    get;
    set;
  }
  public bool? bReported
  {
    get;
    set;
  }
  public int? lUpdateUserId
  {
    get;
    set;
  }
  public DateTime? dtUpdate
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
  public string? sUpdateUser
  {
    get;
    set;
  }
  public bool? bDeleted
  {
    get;
    set;
  }
}
