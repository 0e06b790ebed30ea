/*
 * Records, for one auto import and file, a sampled date with when it was imported, its status id
 * and its record count held as a long.
 */
namespace RENBEBEX.BOL.Domain.Batches;

public class BatchSampledDate
{
    public int Id { get; set; }

    public int AutoImportId { get; set; }

    public int ImportSummaryStatusId { get; set; }

    public DateTime SampledOn { get; set; }

    public DateTime ImportedOn { get; set; }

    public long RecordCount { get; set; }

    public string? FileName { get; set; }
}
