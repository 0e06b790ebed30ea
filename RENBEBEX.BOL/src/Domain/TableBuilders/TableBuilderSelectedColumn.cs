using RENBEBEX.BOL.Domain.Enums.TableBuilders;

namespace RENBEBEX.BOL.Domain.TableBuilders
{
    /// <summary>
    /// A column chosen for output, with its position and whether it feeds legends.
    /// </summary>
    public class TableBuilderSelectedColumn
    {
        /// <summary>
        /// Gets/Sets the type
        /// </summary>
        public ColumnType ColumnType { get; set; }

        /// <summary>
        /// Gets/Sets the order
        /// </summary>
        public int Order { get; set; }

        /// <summary>
        /// Gets/Sets whether to use this
        /// column for legends
        /// </summary>
        public bool UseForLegend { get; set; }

        /// <summary>
        /// Gets/Sets the name
        /// </summary>
        public string Name { get => field; set => field = value; } = string.Empty;
    }
}
