/*
 * Holds two calculator settings; MaximumRecordsPerRun is a plain int with no range check here.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.Options
{
    public class CalculatorOptionsRequest
    {
        public bool CalculationsOverwriteNonCalculatedReadings { get; set; }

        public int MaximumRecordsPerRun { get; set; }
    }
}
