/*
 * Page state for the data entry importer log: a date range, the database, the import folder and
 * status choices for dropdowns, and the chosen status.
 */
using System;
using System.Collections.Generic;
using System.Web.Mvc;

using RENBEBEX.BOL.Enums;
using RENBEBEX.PrinoNex.AppCode.ResourceManagers;

namespace RENBEBEX.PrinoNex.Models
{
    public class DataEntryImporterLogViewModel
    {
        public DateTime DateFrom { get; set; }
        public DateTime DateTo { get; set; }
        public int DatabaseId { get; set; }
        public List<SelectListItem> ImportFoldersSelectList { get; set; }
        public SelectList ImportStatusList { get; set; }
        public ImportLogStatus Status { get; set; }
    }

    
}
