namespace RENBEBEX.BOL.Domain.TableBuilders
{
    /// <summary>
    /// The sort settings for one selected column.
    /// </summary>
    public class TableBuilderOrderedColumn
    {
        /// <summary>
        /// Gets/Sets the id
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Gets/Sets the order of the column
        /// </summary>
        public int Ordering { get; set; }

        /// <summary>
        /// Gets/Sets whether this is the primary ordering column
        /// </summary>
        public bool IsPrimaryOrder { get; set; }

        /// <summary>
        /// Gets/Sets whether to order the column by 
        /// descending order
        /// </summary>
        public bool OrderDescending { get; set; }
    }
}
