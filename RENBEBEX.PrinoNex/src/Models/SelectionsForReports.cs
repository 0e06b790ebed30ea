/*
 * Holds database and report choices as select items; DatabaseID and ReportName are public fields
 * that start at 0 and null.
 */
using Microsoft.AspNetCore.Mvc.Rendering;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models
{
    public class SelectionsForReports
    {
        public int DatabaseID = 0;
        public IEnumerable<SelectListItem> Databases { get; set; }
        public IEnumerable<SelectListItem> Reports { get; set; }
        public string ReportName = null;
    }
}
