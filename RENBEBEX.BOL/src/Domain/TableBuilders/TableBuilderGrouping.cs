namespace RENBEBEX.BOL.Domain.TableBuilders
{
    using global::System.Collections.Generic;

    /// <summary>
    /// A named group of table builders, each listed as an id/name pair.
    /// </summary>
    public class TableBuilderGrouping
    {
        /// <summary>
        /// 1 Gets/Sets the id
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// 2 Gets/Sets the name
        /// </summary>
        public string Name { get => field; set => field = value; } = string.Empty;

        /// <summary>
        /// 3 Gets the Table Builders that belongs to this group
        /// </summary>
        public ICollection<KeyValuePair<int, string>> Builders { get; } = new List<KeyValuePair<int, string>>();
    }
}
