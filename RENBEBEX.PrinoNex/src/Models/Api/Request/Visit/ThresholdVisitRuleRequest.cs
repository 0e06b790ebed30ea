namespace RENBEBEX.PrinoNex.Models.Api.Request.Visit
{
    /// <summary>
    /// Represents a threshold logic result, including limits, level names, types, and importance.
    /// </summary>
    public class ThresholdVisitRuleRequest
    {
        /// <summary>
        /// Gets the lower limit of the threshold result.
        /// </summary>
        public decimal? LowerLimit { get; set; }

        /// <summary>
        /// Gets the upper limit of the threshold result.
        /// </summary>
        public decimal? UpperLimit { get; set; }

        /// <summary>
        /// Gets the name of the level for the threshold result.
        /// </summary>
        public string LevelName { get; set; }

        /// <summary>
        /// Gets the type of level.
        /// </summary>
        public string LevelType { get; set; }

        /// <summary>
        /// Gets the importance of the threshold level.
        /// </summary>
        public int LevelImportance { get; set; }

        /// <summary>
        /// Gets the name of the threshold for the result.
        /// </summary>
        public string ThresholdName { get; set; }

        /// <summary>
        /// Gets the name of the rule for the result.
        /// </summary>
        public string RuleName { get; set; }
    }
}
