/*
 * Holds a section and entry label with a count and a percentage; both labels start as string.Empty
 * rather than null.
 */
namespace RENBEBEX.DAL.Results.Importing;

public class ImportSummaryResult
{
    public string sSection { get; set; } = string.Empty;
    public string sEntry { get; set; } = string.Empty;
    public int lCount { get; set; }
    public double dPercentage { get; set; }
}
