/*
 * Configures a list widget: stored procedure, columns, column tools, row highlighting, gateway use
 * and the no-data message or icon.
 */
using System.Collections.Generic;

namespace RENBEBEX.BOL.ClientData.Dashboard.ListWidget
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

        /// <summary>
        /// Needs a non-empty StoredProc and at least one column; ColumnTools and the no-data fields
        /// are not checked.
        /// </summary>
        public bool IsValid()
        {
            return (!string.IsNullOrEmpty(StoredProc)
                && Columns != null && Columns.Count > 0);
        }
    }
}
