/*
 * Adds non-nullable start and end dates, so unset values become DateTime.MinValue.
 */
using System;

namespace RENBEBEX.PrinoNex.Models.Api.Request.Reports
{
    public class ExportReportWithDatesRequest:ExportReportRequest
    {
        public DateTime DateFrom { get; set; }
        public DateTime DateTo { get; set; }
    }
}
