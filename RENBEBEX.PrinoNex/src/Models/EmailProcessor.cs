using System.Collections.Generic;
using RENBEBEX.BOL.ClientData.Emails;
using Microsoft.AspNetCore.Mvc.Rendering;
using RENBEBEX.BOL.Domain.Emails;

namespace RENBEBEX.PrinoNex.Models
{
    public class EmailProcessorEmailAlertsViewModel
    {
        public List<EmailAlertDestination> EmailAddressList { get; set; }
        public List<EmailAddress> ResponseWhitelist { get; set; }
        public List<EmailAddress> AlwaysNotifyList { get; set; }
        public global::BOL.Enums.ResponseToEmailSenderType ResponseToEmailSender { get; set; }
        public bool IsPassThrough { get; set; }
    }

    public class EmailAlertDestination
    {
        public int EmailID { get; set; }

        public string EmailAddress { get; set; }

        public bool AllEvents { get; set; }
    }

    public class EmailAddress
    {
        public int Id { get; set; }

        public string Address { get; set; }
    }


    public class EmailProcessorEmailsViewModel
    {
        public IReadOnlyList<IncomingEmail> Emails { get; set; }

        public int lPageCount { get; set; }

        public int lCurrentPage { get; set; }

        public int lCurrentPageSize { get; set; }

        public string dateFrom { get; set; }

        public string dateTo { get; set; }

        public SelectList Pages { get; set; }

        public SelectList PageSizes { get; set; }

        public bool IsPassThrough { get; set; }
    }

    public class EmailProcessorRulesViewModel
    {
        public IEnumerable<EmailRule> EmailRules { get; set; }
        public bool ReferrerWasEmailImporterPage { get; set; }
        public bool IsPassThrough { get; set; }
    }
}
