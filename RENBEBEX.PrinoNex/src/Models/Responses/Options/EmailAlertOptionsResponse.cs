/*
 * Holds email alert settings: default format, an interval in minutes, an SMS domain and a CC
 * contact id.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Options
{
    public class EmailAlertOptionsResponse
    {
        public string? DefaultFormat { get; set; }
        public int NonFileAlertIntervalMins { get; set; }
        public string? SmsProviderDomain { get; set; }
        /// <summary>
        /// Non-nullable, so zero when unset.
        /// </summary>
        public int CcContactId { get; set; }
    }
}
