namespace RENBEBEX.PrinoNex.Models.Api.Response.Options
{
    /// <summary>
    /// The mapping options response.
    /// </summary>
    public class MappingOptionsResponse
    {
        /// <summary>
        /// Gets or sets a value indicating whether [use secondary coordinate system].
        /// </summary>
        public bool UseSecondaryCoordinateSystem { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [show map table trend indicator].
        /// </summary>
        public bool ShowMapTableTrendIndicator { get; set; }

        /// <summary>
        /// Gets or sets the min correlation value.
        /// </summary>
        public double MinCorrelationValue { get; set; }

        /// <summary>
        /// Gets or sets the trend stability percent.
        /// </summary>
        public double TrendStabilityPercent { get; set; }
    }
}
