/*
 * Holds one duplicate match: data and import ids, text, sample and lab references, a
 * partial-duplicate flag and last-update details.
 */
using System;

namespace RENBEBEX.BOL.Domain.Importing
{
  public class DuplicateImportDatum
  {
    public long DataId { get; set; }
    public long ImportDataId { get; set; }
    public string Text { get; set; }
    public string SampleRef { get; set; }
    public string LabRef { get; set; }
    public bool IsPartialDuplicate { get; set; }
    public DateTime UpdateDate { get; set; }
    public string UpdateUserName { get; set; }
  }
}
