using RENBEBEX.BOL.ClientData.Dashboards.ListWidget;

namespace RENBEBEX.PrinoNex.Models
{
    public class ListWidgetCellFormatterViewModel
    {
        public ListWidgetConfigurationColumn ColumnConfiguration { get; set; }
        public ListWidgetDataRow DataRow { get; set; }
        public ListWidgetDataColumn CurrentColumn { get; set; }
        /// <summary>
        /// Nullable, so a cell can be formatted with no database id set.
        /// </summary>
        public int? DatabaseId { get; set; }
    }
}
