using System;
using System.Collections.Generic;
using RENBEBEX.BOL.ClientData.Dashboards;
using RENBEBEX.BOL.ClientData.Dashboards.ListWidget;

namespace RENBEBEX.PrinoNex.Models
{
    /// <summary>
    /// No list is created here, so ColumnDetails, ColumnTools, List and the others start null until
    /// filled.
    /// </summary>
    public class ListWidgetViewModel
    {
        public DashboardWidget WidgetDetails { get; set; }

        public List<ListWidgetConfigurationColumn> ColumnDetails { get; set; }

        public List<String> WidgetDialogDetails { get; set; }

        public List<ListWidgetColumnTools> ColumnTools { get; set; }

        public List<ListWidgetDataRow> List { get; set; }

        /// <summary>
        /// This is a translation key, not display text, and must be looked up before it is shown.
        /// </summary>
        public string NoDataMessageTranslationKey { get; set; }

        public string NoDataIconPath { get; set; }

        public bool RowHighlighter { get; set; }

        public bool IsIconText { get; set; }

        public WidgetError WidgetError { get; set; }
    }
}
