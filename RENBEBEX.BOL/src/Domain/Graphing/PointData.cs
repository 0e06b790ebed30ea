namespace RENBEBEX.BOL.Domain.Graphing
{
    /// <summary>
    /// The series for one sample point and variable. JSONData holds the points already serialised.
    /// MinValue and MaxValue are null when no bound applies.
    /// </summary>
    public class PointData
    {
        /// <summary>
        /// 1 Gets or sets the JSON data
        /// </summary>
        public string? JSONData { get; set; }

        /// <summary>
        /// 2 Gets or sets the sample point Id
        /// </summary>
        public int SamplePointId { get; set; }

        /// <summary>
        /// 3 Gets or sets the sample point name
        /// </summary>
        public string SamplePointName { get; set; } = null!;

        /// <summary>
        /// 4 Gets or sets the variable Id
        /// </summary>
        public int VariableId { get; set; }

        /// <summary>
        /// 5 Gets or sets the variable name
        /// </summary>
        public string? VariableName { get; set; }

        /// <summary>
        /// 6 Gets or sets the variable colour
        /// </summary>
        public string? VariableColour { get; set; }

        /// <summary>
        /// 7 Gets or sets the minValue
        /// </summary>
        public double? MinValue { get; set; }

        /// <summary>
        /// 8 Gets or sets the max value
        /// </summary>
        public double? MaxValue { get; set; }
        /// <summary>
        /// 9 Gets or sets the split object name
        /// </summary>
        public string? SplitObjectName { get; set; }
    }
}
