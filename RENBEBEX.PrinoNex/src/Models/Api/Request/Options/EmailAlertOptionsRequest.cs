/*
 * Alert email settings: a default format name, an interval in minutes for non-file alerts, an SMS
 * provider domain and a CC contact id.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Request.Options
{
    public class EmailAlertOptionsRequest
    {
        public string DefaultFormat { get; set; }
        public int NonFileAlertIntervalMins { get; set; }
        public string SmsProviderDomain { get; set; }
        public int CcContactId { get; set; }
    }
}
