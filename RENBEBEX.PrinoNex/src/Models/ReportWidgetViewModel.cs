/*
 * Gathers what a report widget view needs: the widget, column definitions and column tools, the
 * data rows, dialog strings and display flags. A translation key and an icon path cover the
 * no-data case, and WidgetError carries an error for the view.
 */
using RENBEBEX.BOL.ClientData.Dashboards;
using RENBEBEX.BOL.ClientData.Dashboards.ListWidget;
using RENBEBEX.BOL.ClientData.Dashboards.ReportWidget;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models
{
    public class ReportWidgetViewModel
    {
        public DashboardWidget WidgetDetails { get; set; }
        public List<ListWidgetConfigurationColumn> ColumnDetails { get; set; }
        public List<string> WidgetDialogDetails { get; set; }
        public List<ListWidgetColumnTools> ColumnTools { get; set; }
        public List<ReportWidgetDataRow> List { get; set; }
        public string NoDataMessageTranslationKey { get; set; }
        public string NoDataIconPath { get; set; }
        public bool RowHighlighter { get; set; }
        public bool IsIconText { get; set; }
        public WidgetError WidgetError { get; set; }
    }
}
