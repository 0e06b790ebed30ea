/*
 * Configures a report widget like a list widget, except the stored procedure is an object holding
 * a name and a parameter list.
 */
using RENBEBEX.BOL.ClientData.Dashboard.ListWidget;
using System.Collections.Generic;

namespace RENBEBEX.BOL.ClientData.Dashboard.ReportWidget
{
    public class ReportWidgetConfiguration
    {
        // Kept for consistency with the usage in ListWidgetConfiguration.
        public bool UseGateway { get; set; }

        public bool StatusRowHighlight { get; set; }

        public ReportWidgetStoredProcedureConfiguration StoredProc {get;set;}

        public List<ListWidgetConfigurationColumn> Columns { get; set; }

        public List<ListWidgetColumnTools> ColumnTools { get; set; }

        public string NoDataMessageTranslationKey { get; set; }
        public string NoDataIconPath { get; set; }
        public bool IsIconText { get; set; }

        public bool IsValid()
        {
            // The null check on StoredProc comes first so short-circuiting avoids reading Name
            // from null; Params is not checked, so a null or empty parameter list still counts as
            // valid.
            return (StoredProc != null && !string.IsNullOrEmpty(StoredProc.Name)
                && Columns != null && Columns.Count > 0);
        }
    }
}
