/*
 * View model for email-processor alert settings: alert destinations, two address lists, the sender
 * response mode and a pass-through flag.
 */
using System.Collections.Generic;
using RENBEBEX.BOL.Domain.Enums.Emails;

namespace RENBEBEX.PrinoNex.Models.ViewModels.Emails
{
    public class EmailProcessorEmailAlertsViewModel
    {
        public List<EmailAlertDestination> EmailAddressList { get; set; }

        public List<EmailAddress> ResponseWhitelist { get; set; }

        public List<EmailAddress> AlwaysNotifyList { get; set; }

        public ResponseToEmailSenderType ResponseToEmailSender { get; set; }

        public bool IsPassThrough { get; set; }
    }

    /// <summary>
    /// One alert destination row, with an id, an address string and an all-events flag.
    /// </summary>
    public class EmailAlertDestination
    {
        public int EmailID { get; set; }

        public string EmailAddress { get; set; }

        public bool AllEvents { get; set; }
    }

    /// <summary>
    /// An id and address pair, used by both address lists above.
    /// </summary>
    public class EmailAddress
    {
        public int Id { get; set; }

        public string Address { get; set; }
    }
}
