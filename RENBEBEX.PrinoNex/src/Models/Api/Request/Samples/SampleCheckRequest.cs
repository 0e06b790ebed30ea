namespace RENBEBEX.PrinoNex.Models.Api.Request.Samples
{
    /// <summary>
    /// Request holding a sample barcode to check.
    /// </summary>
    public class SampleCheckRequest
    {
        /// <summary>
        /// Gets the sample barcode
        /// </summary>
        public string Name { get; set; }
    }
}
