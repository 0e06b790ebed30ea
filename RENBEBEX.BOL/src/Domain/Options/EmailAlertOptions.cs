namespace RENBEBEX.BOL.Domain.Options
{
    /// <summary>
    /// Alert settings. The interval is given in minutes.
    /// </summary>
    public class EmailAlertOptions
    {
        /// <summary>
        /// Gets or sets the default format
        /// </summary>
        public string? DefaultFormat { get; set; }

        /// <summary>
        /// Gets or sets the non file alert interval minutes
        /// </summary>
        public int NonFileAlertIntervalMins { get; set; }

        /// <summary>
        /// Gets or sets the SMS provider domain
        /// </summary>
        public string? SmsProviderDomain { get; set; }

        /// <summary>
        /// Gets or sets the CcContactID value. Any emails generated will be CC'd to this contact (if they have an email address).
        /// </summary>
        public int CcContactId { get; set; }
    }
}
