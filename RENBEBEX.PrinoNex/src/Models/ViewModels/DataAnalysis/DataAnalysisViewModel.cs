/*
 * Gathers the state of a data analysis page: the current selection with its name, summary and
 * all-dates option, the active tab with per-tab disabled flags, custom forms, the database, paging
 * and filter values, the language, a warning message and feature flags.
 */
using RENBEBEX.BOL;
using RENBEBEX.BOL.ClientData.CustomForms;
using System;
using System.Collections.Generic;
using RENBEBEX.BOL.Domain.Selections;

namespace RENBEBEX.PrinoNex.Models.ViewModels.DataAnalysis
{
    public class DataAnalysisViewModel
    {
        public int CurrentSelectionId { get; set; }

        public string SelectionName { get; set; }

        public bool IncludeAllDates { get; set; }

        public LegacySelectionSummary Summary { get; set; }

        public int ActiveTab { get; set; }

        public List<bool> TabIsDisabled { get; set; }

        public IEnumerable<CustomForm> CustomForms { get; set; }

        public bool IsManualDataEntryActive { get; set; }

        /// <summary>
        /// Written with its full namespace, because no using directive in this file imports
        /// RENBEBEX.BOL.Domain.Databases.
        /// </summary>
        public RENBEBEX.BOL.Domain.Databases.Database Database { get; set; }
        public bool ShowNew { get; set; }
        public string LanguageCode { get; set; }
        public int FilteredSelectionId { get; set; }
        public int MP5UserId { get; set; }
        public int CurrentPage { get; set; }
        public int PageSize { get; set; }
        public string Filter { get; set; }
        public string WarningMessage { get; set; }

        public bool IsPermanentSelection { get; set; }

        public bool HasDashboardFeature { get; set; }

        public Guid UserId { get; set; }
    }
}
