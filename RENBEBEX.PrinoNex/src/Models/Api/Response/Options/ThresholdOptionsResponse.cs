namespace RENBEBEX.PrinoNex.Models.Api.Response.Options
{
    /// <summary>
    /// The threshold options response
    /// </summary>
    public class ThresholdOptionsResponse
    {
        /// <summary>
        /// Gets or sets a value indicating whether [show action].
        /// </summary>
        public bool ShowAction { get; set; }
    }
}
