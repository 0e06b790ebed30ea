namespace RENBEBEX.PrinoNex.Models.Api.Response.Options
{
    /// <summary>
    /// The email alert options response.
    /// </summary>
    public class EmailAlertOptionsResponse
    {
        /// <summary>
        /// Gets or sets the default format.
        /// </summary>
        public string DefaultFormat { get; set; }

        /// <summary>
        /// Gets or sets the non file alert interval mins.
        /// </summary>
        public int NonFileAlertIntervalMins { get; set; }

        /// <summary>
        /// Gets or sets the SMS provider domain.
        /// </summary>
        public string SmsProviderDomain { get; set; }

        /// <summary>
        /// Gets or sets the cc contact identifier.
        /// </summary>
        public int CcContactId { get; set; }
    }
}
