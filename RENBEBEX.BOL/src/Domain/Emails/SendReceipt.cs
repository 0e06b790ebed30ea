/*
 * Reports whether an email was sent, along with details text.
 */
namespace RENBEBEX.BOL.Domain.Emails
{
    public class SendReceipt
    {
        public bool Sent { get; set; }
        public string Details { get; set; }
    }
}
