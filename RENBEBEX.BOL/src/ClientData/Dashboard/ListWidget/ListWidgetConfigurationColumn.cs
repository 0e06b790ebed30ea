/*
 * Describes one configured list widget column: name, whether it and its header are hidden,
 * formatter, link URL and long-text limiting.
 */
namespace RENBEBEX.BOL.ClientData.Dashboard.ListWidget
{
    public class ListWidgetConfigurationColumn
    {
        public string Name { get; set; }

        public bool Hidden { get; set; }

        public bool ColumnHeaderHidden { get; set; }

        // Supported formatters: none, percentage, date
        public string Formatter { get; set; }

        public string Url { get; set; }

        public bool LimitLongText { get; set; }
    }
}
