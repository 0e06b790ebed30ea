/*
 * Describes one displayed column of a list widget: its name, whether the column and its header are
 * hidden, a formatter name, a link URL, text limiting and alignment.
 */
using RENBEBEX.BOL.Domain.Enums.Formatting;

namespace RENBEBEX.BOL.ClientData.Dashboards.ListWidget
{
    public class ListWidgetConfigurationColumn
    {
        public string Name { get; set; }
        public bool Hidden { get; set; }
        public bool ColumnHeaderHidden { get; set; }
        public string Formatter { get; set; }
        public string Url { get; set; }
        public bool LimitLongText { get; set; }
        public TextAlignment Alignment { get; set; }
    }
}
