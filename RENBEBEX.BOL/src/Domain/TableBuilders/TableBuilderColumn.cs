using RENBEBEX.BOL.Domain.Enums.TableBuilders;

namespace RENBEBEX.BOL.Domain.TableBuilders
{
    /// <summary>
    /// A column that can be offered in a table. Columns that share a MandatoryGrouping form a
    /// group, and AllowMultipleFromMandatoryGroup says whether more than one of them may be picked.
    /// </summary>
    public class TableBuilderColumn
    {
        /// <summary>
        /// Gets/Sets the id
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Gets/Sets the name
        /// </summary>
        public string Name { get => field; set => field = value; } = string.Empty;

        /// <summary>
        /// Gets/Sets the type
        /// </summary>
        public ColumnType ColumnType { get; set; }

        /// <summary>
        /// Gets/Sets the mandatory group for this column
        /// </summary>
        public int? MandatoryGrouping { get; set; }

        /// <summary>
        /// Gets/Sets if multiple columns in a specific 
        /// mandatory group can be selected at the
        /// same time.
        /// </summary>
        public bool? AllowMultipleFromMandatoryGroup { get; set; }

        
    }
}
