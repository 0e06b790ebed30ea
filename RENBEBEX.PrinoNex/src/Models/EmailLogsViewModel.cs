/*
 * Page state for the email log list: the current page of logs, paging and filter values, dropdown
 * lists of pages and page sizes, and when the email processor last ran.
 */
using System.Collections.Generic;
using System.Web.Mvc;

using RENBEBEX.BOL;
using RENBEBEX.BOL.ClientData.Emails;
using RENBEBEX.BOL.EF_Classes;
using RENBEBEX.PrinoNex.AppCode;
using RENBEBEX.PrinoNex.AppCode.ResourceManagers;

namespace RENBEBEX.PrinoNex.Models
{
    public class EmailLogsViewModel
    {
        public List<EmailLog> EmailLogs { get; set; }

        public int lPageCount { get; set; }
        public int lCurrentPage { get; set; }
        public int lCurrentPageSize { get; set; }
        /// <summary>
        /// The date range is held as text rather than DateTime, so parsing it is up to whoever
        /// reads it.
        /// </summary>
        public string dateFrom { get; set; }
        public string dateTo { get; set; }
        public string searchTerm { get; set; }

        public SelectList Pages { get; set; }
        public SelectList PageSizes { get; set; }

        public EmailProcessorLastRanInfo EmailProcessorLastRan { get; set; }
        public bool IsPassThrough { get; set; }
        public bool ReferrerWasEmailImporterPage { get; set; }
    }
}
