/*
 * Describes one export column by order, name and data type. The flags test Name's ending
 * case-insensitively to mark helper columns.
 */
namespace RENBEBEX.BOL.Domain.Exports
{
    public class ExportColumn
    {
        private const string _skipColumnEnding = "SkipThisColumn";
        private const string _formatColumnEnding = "_Formatting";
        private const string _orderColumnEnding = "_Order";

        public int Order { get; set; }

        public string Name { get; set; }

        public string DataType { get; set; }

        public bool Skip
        {
            // Name must be non-null. "Price_Formatting", "price_order" and "XSkipThisColumn" all
            // give true, so formatting and order columns are always skipped.
            get { return Name.EndsWith(_skipColumnEnding, global::System.StringComparison.OrdinalIgnoreCase) || IsFormatting || IsOrder; }
        }
        public bool IsFormatting
        {
            get { return Name.EndsWith(_formatColumnEnding, global::System.StringComparison.OrdinalIgnoreCase); }
        }

        public bool IsOrder
        {
            get { return Name.EndsWith(_orderColumnEnding, global::System.StringComparison.OrdinalIgnoreCase); }
        } 
    }
}
