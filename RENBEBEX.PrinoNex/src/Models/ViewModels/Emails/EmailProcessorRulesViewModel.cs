/*
 * View model for the email rules list, with a flag that records whether the user came from the
 * importer page.
 */
using System.Collections.Generic;
using RENBEBEX.BOL.ClientData.Emails;
using RENBEBEX.BOL.Domain.Emails;

namespace RENBEBEX.PrinoNex.Models.ViewModels.Emails
{
    public class EmailProcessorRulesViewModel
    {
        public IEnumerable<EmailRule> EmailRules { get; set; }

        public bool ReferrerWasEmailImporterPage { get; set; }

        public bool IsPassThrough { get; set; }
    }
}
