namespace RENBEBEX.PrinoNex.Models.Api.Response.Options
{
    /// <summary>
    /// The data entry options response
    /// </summary>
    public class DataEntryOptionsResponse
    {
        /// <summary>
        /// Gets or sets a value indicating whether [use sample point long name].
        /// </summary>
        public bool UseSamplePointLongName { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [automatically approve].
        /// </summary>
        public bool AutomaticallyApprove { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [time compulsory].
        /// </summary>
        public bool TimeCompulsory { get; set; }
    }
}
