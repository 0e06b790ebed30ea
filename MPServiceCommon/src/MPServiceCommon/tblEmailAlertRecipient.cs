/*
 * Maps one alert recipient address together with a flag for receiving all events.
 */
namespace MPServiceCommon
{
    public class tblEmailAlertRecipient
    {
        public int lEmailAlertRecipientID { get; set; }
        public string sEmailAlertRecipientAddress { get; set; }
        public bool bAllEvents { get; set; }
    }
}
