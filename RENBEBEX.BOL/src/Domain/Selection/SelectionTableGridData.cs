/*
 * Shapes one page of grid output: a last-page number, rows as untyped objects, and the names of
 * empty columns and of breaches.
 */
using System.Collections.Generic;

namespace RENBEBEX.BOL.Domain.Selection
{
    public class SelectionTableGridData
    {
        public int Last_page { get; set; }

        public IEnumerable<object> Data { get; set; }

        public IEnumerable<string> EmptyColumns { get; set; }

        public IEnumerable<string> Breaches { get; set; }
    }
}
