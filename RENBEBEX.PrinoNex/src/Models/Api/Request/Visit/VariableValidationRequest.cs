namespace RENBEBEX.PrinoNex.Models.Api.Request.Visit
{
    /// <summary>
    /// Represents the validation details for a variable, including any limits and previous readings
    /// </summary>
    public class VariableValidationRequest
    {
        /// <summary>
        /// Gets the sample point id
        /// </summary>
        public int? SamplePointId { get; set; }

        /// <summary>
        /// Gets the variable id
        /// </summary>
        public int? VariableId { get; set; }

        /// <summary>
        /// Gets the physical min for the variable at the sample point
        /// </summary>
        public double? PhysicalMin { get; set; }

        /// <summary>
        /// Gets the physical max for the variable at the sample point
        /// </summary>
        public double? PhysicalMax { get; set; }

        /// <summary>
        /// Gets the most recent reading for the variable at the sample point
        /// </summary>
        public double? LastReadingValue { get; set; }

        /// <summary>
        /// Gets the variables most recent reading to display
        /// </summary>
        public string LastReading { get; set; }

        /// <summary>
        /// Gets the next reading for the variable at the sample point
        /// </summary>
        public double? NextReadingValue { get; set; }

        /// <summary>
        /// Gets the variables next reading to display
        /// </summary>
        public string NextReading { get; set; }

        /// <summary>
        /// Gets the sudden change min
        /// </summary>
        public double? MinExpected { get; set; }

        /// <summary>
        /// Gets the sudden change max
        /// </summary>
        public double? MaxExpected { get; set; }
    }
}
