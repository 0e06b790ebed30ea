namespace RENBEBEX.PrinoNex.Models.Api.Response.Options
{
    /// <summary>
    /// The object access options response
    /// </summary>
    public class ObjectAccessOptionsResponse
    {
        /// <summary>
        /// Gets or sets a value indicating whether [manage selections by folder].
        /// </summary>
        public bool ManageSelectionsByFolder { get; set; }
    }
}
