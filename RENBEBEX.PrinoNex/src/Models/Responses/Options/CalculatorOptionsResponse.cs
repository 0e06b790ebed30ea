/*
 * Carries calculator options: whether calculations overwrite readings, and a per-run record limit.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Options
{
    public class CalculatorOptionsResponse
    {
        public bool CalculationsOverwriteNonCalculatedReadings { get; set; }
        public int MaximumRecordsPerRun { get; set; }
    }
}
