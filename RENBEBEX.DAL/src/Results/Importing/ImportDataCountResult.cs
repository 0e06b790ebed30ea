/*
 * Wraps a single integer count, which is zero when not set.
 */
namespace RENBEBEX.DAL.Results.Importing;

public class ImportDataCountResult
{
    public int lCount { get; set; }
}
