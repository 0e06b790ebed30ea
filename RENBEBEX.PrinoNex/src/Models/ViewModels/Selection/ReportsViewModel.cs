/*
 * Wraps the report files passed to the constructor; the private setter leaves the constructor as
 * the only place that assigns them.
 */
using RENBEBEX.BOL.Domain.Reporting;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.ViewModels.Selection
{
    public class ReportsViewModel
    {
        public ReportsViewModel(IEnumerable<ReportFile> reports)
        {
            Reports = reports;
        }

        public IEnumerable<ReportFile> Reports { get; private set; }
    }
}
