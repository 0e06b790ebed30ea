namespace RENBEBEX.PrinoNex.Models.Api.Response.Options
{
    /// <summary>
    /// The object options response.
    /// </summary>
    public class ObjectOptionsResponse
    {
        /// <summary>
        /// Gets or sets the default less than multiplier.
        /// </summary>
        public double DefaultLessThanMultiplier { get; set; }
    }
}
