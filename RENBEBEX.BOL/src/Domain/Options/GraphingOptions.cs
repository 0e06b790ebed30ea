namespace RENBEBEX.BOL.Domain.Options
{
    /// <summary>
    /// Record limits and polar chart defaults for graphs.
    /// </summary>
    public class GraphingOptions
    {
        /// <summary>
        /// 1 Gets or sets the use sample point long name
        /// </summary>
        public bool UseSamplePointLongName { get; set; }

        /// <summary>
        /// 2 Gets or sets the use variable long name
        /// </summary>
        public bool UseVariableLongName { get; set; }

        /// <summary>
        /// 3 Gets or sets the max records
        /// </summary>
        public int MaxRecords { get; set; }

        /// <summary>
        /// 4 Gets or sets the default polar segments
        /// </summary>
        public int DefaultPolarSegments { get; set; }

        /// <summary>
        /// 5 Gets or sets the polar variable min
        /// </summary>
        public int PolarVariableMin { get; set; }

        /// <summary>
        /// 6 Gets or sets the polar variable max
        /// </summary>
        public int PolarVariableMax { get; set; }
    }
}
