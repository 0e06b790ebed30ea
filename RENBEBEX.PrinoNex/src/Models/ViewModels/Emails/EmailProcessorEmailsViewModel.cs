/*
 * Paged list of incoming emails: the current page of emails, the page count, page index and page
 * size, the date range as raw strings, and SelectLists for the page and page-size pickers.
 */
using System.Collections.Generic;
using RENBEBEX.BOL.ClientData.Emails;
using Microsoft.AspNetCore.Mvc.Rendering;
using RENBEBEX.BOL.Domain.Emails;

namespace RENBEBEX.PrinoNex.Models.ViewModels.Emails
{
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
}
