namespace RENBEBEX.PrinoNex.Models.Api.Response.Options
{
    /// <summary>
    /// The monitoring schedule options response.
    /// </summary>
    public class MonitoringScheduleOptionsResponse
    {
        /// <summary>
        /// Gets or sets the sample taken variable identifier.
        /// </summary>
        public int SampleTakenVariableId { get; set; }

        /// <summary>
        /// Gets or sets the comment variable identifier.
        /// </summary>
        public int CommentVariableId { get; set; }

        /// <summary>
        /// Gets or sets the automatic sample reference.
        /// </summary>
        public string AutomaticSampleRef { get; set; }

        /// <summary>
        /// Gets or sets the automatic visit reference.
        /// </summary>
        public string AutomaticVisitRef { get; set; }

        /// <summary>
        /// Gets or sets the name of the ungrouped variables.
        /// </summary>
        public string UngroupedVariablesName { get; set; }

        /// <summary>
        /// Gets or sets the client.
        /// </summary>
        public string Client { get; set; }

        /// <summary>
        /// Gets or sets the old visit check frequency.
        /// </summary>
        public string OldVisitCheckFrequency { get; set; }
    }
}
