/*
 * Holds a single cell value of a list widget row as text.
 */
namespace RENBEBEX.BOL.ClientData.Dashboard.ListWidget
{
    public class ListWidgetDataColumn
    {
        public string Value { get; set; }
    }
}
