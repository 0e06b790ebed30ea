/*
 * Same shape as the list widget settings, except the stored procedure is an object with a name and
 * a parameter list; the columns reuse the list widget column types.
 */
using System.Collections.Generic;
using RENBEBEX.BOL.ClientData.Dashboards.ListWidget;

namespace RENBEBEX.BOL.ClientData.Dashboards.ReportWidget
{
    public class ReportWidgetConfiguration
    {
        public bool UseGateway { get; set; }
        
        public bool StatusRowHighlight { get; set; }

        public ReportWidgetStoredProcedureConfiguration StoredProc { get; set; }

        public List<ListWidgetConfigurationColumn> Columns { get; set; }

        public List<ListWidgetColumnTools> ColumnTools { get; set; }

        public string NoDataMessageTranslationKey { get; set; }

        public string NoDataIconPath { get; set; }

        public bool IsIconText { get; set; }

        // Check if all required properties are populated
        public bool IsValid()
        {
            // The null-conditional read makes a missing StoredProc count as invalid instead of
            // throwing; otherwise a name and one or more columns are needed.
            return !string.IsNullOrEmpty(StoredProc?.Name)
                   && Columns != null && Columns.Count > 0;
        }
    }
}
