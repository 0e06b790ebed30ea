/*
 * One row of list widget data is an ordered list of columns, each holding a single string value.
 */
using System.Collections.Generic;

namespace RENBEBEX.BOL.ClientData.Dashboards.ListWidget
{
    public class ListWidgetDataRow
    {
        public ListWidgetDataRow()
        {
            Columns = new List<ListWidgetDataColumn>();
        }
        public List<ListWidgetDataColumn> Columns { get; set; }
    }

    public class ListWidgetDataColumn
    {
        public string Value { get; set; }
    }
}
