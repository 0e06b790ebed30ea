namespace RENBEBEX.BOL.Domain.Options
{
    /// <summary>
    /// Monitoring schedule defaults. Several values are kept as strings.
    /// </summary>
    public class MonitoringScheduleOptions
    {
        /// <summary>
        /// 1 Gets or sets the Sample taken variable Id
        /// </summary>
        public int SampleTakenVariableId { get; set; }

        /// <summary>
        /// 2 Gets or sets the Comment variable Id
        /// </summary>
        public int CommentVariableId { get; set; }

        /// <summary>
        /// 3 Gets or sets the AutomaticSampleRef
        /// </summary>
        public string? AutomaticSampleRef { get; set; }

        /// <summary>
        /// 4 Gets or sets the AutomaticVisitRef
        /// </summary>
        public string? AutomaticVisitRef { get; set; }
        
        /// <summary>
        /// 5 Gets or sets the ungrouped variable name
        /// </summary>
        public string? UngroupedVariablesName { get; set; }

        /// <summary>
        /// 6 Gets or sets the client
        /// </summary>
        public string? Client { get; set; }

        /// <summary>
        /// 7 Gets or sets the OldVisitCheckFrequency
        /// </summary>
        public string? OldVisitCheckFrequency { get; set; }
    }
}
