/*
 * Pairs a table id and cell position with that cell's original and current text.
 */
namespace RENBEBEX.BOL.Domain.DataTable
{
    public class DataTableCell
    {
        public int DataTableId { get; set; }
        public CellPosition Location { get; set; }
        public string OriginalValue { get; set; }
        public string CurrentValue { get; set; }
    }
}
