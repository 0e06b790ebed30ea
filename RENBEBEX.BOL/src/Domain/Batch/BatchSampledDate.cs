/*
 * Describes one sampled date within an automatic import: its import and status identifiers,
 * sampled and imported times, record count and file name.
 */
using System;
namespace RENBEBEX.BOL.Domain.Batch;

public class BatchSampledDate
{
    public int AutoImportId { get; set; }
    public int ImportSummaryStatusId { get; set; }
    public DateTime SampledOn { get; set; }
    public DateTime ImportedOn { get; set; }
    public long RecordCount { get; set; }
    public string FileName { get; set; }
}
