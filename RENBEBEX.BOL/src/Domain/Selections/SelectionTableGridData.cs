/*
 * One page of dynamic grid rows with a last-page number, an optional last-row value, empty column
 * names and breach entries.
 */
using System.Collections.Generic;

namespace RENBEBEX.BOL.Domain.Selections
{
    public class SelectionTableGridData
    {
        public int Last_page { get; set; }

        public long? LastRow { get; set; }

        public IEnumerable<dynamic>? Data { get; set; }

        public IEnumerable<string>? EmptyColumns { get; set; }

        public IEnumerable<string>? Breaches { get; set; }
    }
}
