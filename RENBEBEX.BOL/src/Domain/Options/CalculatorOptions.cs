namespace RENBEBEX.BOL.Domain.Options
{
    /// <summary>
    /// Settings for calculation runs.
    /// </summary>
    public class CalculatorOptions
    {
        /// <summary>
        /// Gets or sets a bool flag that indicates if calculation results
        /// allow overwrites to original activated non-calculated readings
        /// </summary>
        public bool CalculationsOverwriteNonCalculatedReadings { get; set; }

        /// <summary>
        /// Gets or sets the maximum number of records to be
        /// processed in each run
        /// </summary>
        public int MaximumRecordsPerRun { get; set; }
    }
}
