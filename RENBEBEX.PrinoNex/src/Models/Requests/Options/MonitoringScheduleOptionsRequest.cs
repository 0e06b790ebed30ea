namespace RENBEBEX.PrinoNex.Models.Requests.Options
{
	/// <summary>
	/// defines a MonitoringScheduleOptionsRequest as a model, for tidy code
	/// </summary>
	public class MonitoringScheduleOptionsRequest
    {
        /// <summary>
        /// Null means no variable is chosen for that role.
        /// </summary>
        public int? SampleTakenVariableId { get; set; }

        public int? CommentVariableId { get; set; }

        public string AutomaticSampleRef { get; set; }

        public string AutomaticVisitRef { get; set; }

        public string UngroupedVariablesName { get; set; }

        public string Client { get; set; }

        /// <summary>
        /// Travels as a string, not as a number or an interval type.
        /// </summary>
        public string OldVisitCheckFrequency { get; set; }
    }
}
