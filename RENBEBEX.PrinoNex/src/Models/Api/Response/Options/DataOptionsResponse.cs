namespace RENBEBEX.PrinoNex.Models.Api.Response.Options
{
    /// <summary>
    /// The data options response
    /// </summary>
    public class DataOptionsResponse
    {
        /// <summary>
        /// Gets or sets a value indicating whether [require data edit comment].
        /// </summary>
        public bool RequireDataEditComment { get; set; }

        /// <summary>
        /// Gets or sets the default system culture.
        /// </summary>
        public string DefaultSystemCulture { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets the decimal symbol.
        /// </summary>
        public char DecimalSymbol { get; set; } = '0';
    }
}
