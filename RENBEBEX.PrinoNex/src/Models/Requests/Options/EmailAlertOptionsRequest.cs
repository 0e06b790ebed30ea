/*
 * Holds alert settings; CcContactId is a non-nullable int, so an unsent contact id arrives as
 * zero.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.Options
{
    public class EmailAlertOptionsRequest
    {
        public string DefaultFormat { get; set; }
        
        public int NonFileAlertIntervalMins { get; set; }

        public string SmsProviderDomain { get; set; }

        public int CcContactId { get; set; }
    }
}
