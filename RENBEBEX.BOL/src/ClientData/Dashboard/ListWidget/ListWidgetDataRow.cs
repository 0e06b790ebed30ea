/*
 * One list widget row of text cells; the constructor starts Columns empty rather than null.
 */
using System.Collections.Generic;

namespace RENBEBEX.BOL.ClientData.Dashboard.ListWidget
{
    public class ListWidgetDataRow
    {
        public ListWidgetDataRow()
        {
            Columns = new List<ListWidgetDataColumn>();
        }

        public List<ListWidgetDataColumn> Columns { get; set; }
    }
}
