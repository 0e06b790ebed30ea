/*
 * Pairs one row's values with its column list. Both references are kept as given, and GetData
 * returns the stored array itself.
 */
using System.Collections.ObjectModel;

namespace RENBEBEX.BOL.Domain.Exports
{
    public class ExportData
    {
        private object[] _rowData;

        public ExportData(Collection<ExportColumn> columns, object[] rowData)
        {
            _rowData = rowData;

            Columns = columns;
        }

        public Collection<ExportColumn> Columns { get; private set; }

        public object[] GetData()
        {
            return _rowData;
        }
    }
}
