namespace RENBEBEX.PrinoNex.Models.Api.Request.Visit
{
    /// <summary>
    /// Latitude and longitude as doubles. Unset values default to zero.
    /// </summary>
    public class CoordinateRequest
    {
        /// <summary>
        /// Gets or sets the latitude value.
        /// </summary>
        public double Latitude { get; set; }

        /// <summary>
        /// Gets or sets the longitude value.
        /// </summary>
        public double Longitude { get; set; }
    }
}
