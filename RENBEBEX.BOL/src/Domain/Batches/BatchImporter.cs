/*
 * Pairs an importer id with its optional name.
 */
namespace RENBEBEX.BOL.Domain.Batches;

public class BatchImporter
{
    public int Id { get; set; }
    public string? Name { get; set; }
}
