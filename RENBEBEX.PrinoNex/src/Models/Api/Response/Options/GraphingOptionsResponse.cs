namespace RENBEBEX.PrinoNex.Models.Api.Response.Options
{
    /// <summary>
    /// The graphing options response.
    /// </summary>
    public class GraphingOptionsResponse
    {
        /// <summary>
        /// Gets or sets a value indicating whether to use the sampole point long names.
        /// </summary>
        public bool UseSamplePointLongName { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to use the variable long name.
        /// </summary>
        public bool UseVariableLongName { get; set; }

        /// <summary>
        /// Gets or sets the max records.
        /// </summary>
        public int MaxRecords { get; set; }

        /// <summary>
        /// Gets or sets the default number of segments to use on a wind rose
        /// </summary>
        public int DefaultWindRoseSegments { get; set; }

        /// <summary>
        /// Gets or sets the minimum wind rose wind speed in meters per second
        /// </summary>
        public int WindRoseSpeedMin { get; set; }

        /// <summary>
        /// Gets or sets the maximum wind rose wind spped in meters per second
        /// </summary>
        public int WindRoseSpeedMax { get; set; }
    }
}
