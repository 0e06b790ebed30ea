namespace RENBEBEX.BOL.Interfaces.Repositories.Data
{
    using System;

    /// <summary>
    /// An interface for an entry in a list of items.
    /// </summary>
    public interface IListEntry : IEquatable<IListEntry>
    {
        /// <summary>
        /// Gets or sets the item identifier.
        /// </summary>
        int ID { get; set; }

        /// <summary>
        /// Gets or sets the item name.
        /// </summary>
        string Name { get; set; }
    }
}
