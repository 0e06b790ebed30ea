/*
 * Settings for a list widget: the stored procedure name, the column definitions, the column tools
 * and what to show when there is no data.
 */
using System.Collections.Generic;
using RENBEBEX.BOL.Domain.Enums.Selections;

namespace RENBEBEX.BOL.ClientData.Dashboards.ListWidget
{
    public class ListWidgetConfiguration
    {
        public bool UseGateway { get; set; }

        public bool StatusRowHighlight { get; set; }

        public string StoredProc { get; set; }

        public List<ListWidgetConfigurationColumn> Columns { get; set; }

        public List<ListWidgetColumnTools> ColumnTools { get; set; }

        public string NoDataMessageTranslationKey { get; set; }

        public string NoDataIconPath { get; set; }

        public bool IsIconText { get; set; }

        // Check if all required properties are populated
        public bool IsValid()
        {
            // Valid only when a stored procedure name is present and at least one column is
            // defined; for example, an empty Columns list returns false.
            return !string.IsNullOrEmpty(StoredProc) 
                && Columns != null && Columns.Count > 0;
        }
    }
}
