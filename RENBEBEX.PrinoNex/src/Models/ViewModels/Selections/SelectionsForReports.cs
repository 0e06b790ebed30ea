/*
 * Holds three view models: database and report pickers, an export list, and a read-only list of
 * report files.
 */
using System.Collections.Generic;
using RENBEBEX.BOL.Domain.Reporting;
using Microsoft.AspNetCore.Mvc.Rendering;

namespace RENBEBEX.PrinoNex.Models.ViewModels.Selections
{
    public class SelectionsForReports
    {
        /// <summary>
        /// DatabaseID and ReportName are public fields rather than properties.
        /// </summary>
        public int DatabaseID;
        public string ReportName;
        public IEnumerable<SelectListItem> Databases { get; set; }
        public IEnumerable<SelectListItem> Reports { get; set; }
    }

    public class ExportsViewModel
    {
        public IEnumerable<RENBEBEX.BOL.Domain.Selections.ExportDetails> Exports { get; set; }

    }

    /// <summary>
    /// Reports can be set only through the constructor, which stores the given sequence as passed.
    /// </summary>
    public class ReportsViewModel
    {
        public IEnumerable<ReportFile> Reports { get; private set; }
        public ReportsViewModel(IEnumerable<ReportFile> reports)
        {
            Reports = reports;
        }
    }
}
