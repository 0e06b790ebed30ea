using RENBEBEX.BOL.Interfaces;
using System;

namespace RENBEBEX.BOL.List_Classes
{
    /// <summary>
    /// The object representation of all list entries with Guid keys
    /// </summary>
    public class ListEntryGuid : IListEntryGuid, IEquatable<IListEntryGuid>
    {
        public virtual Guid? ID { get; set; }
        public virtual string Name { get; set; }

        /// <summary>
        /// Entries are equal when their IDs match; two entries with null IDs count as equal. Throws
        /// if other is null.
        /// </summary>
        public bool Equals(IListEntryGuid other)
        {
            return ID == other.ID;
        }

        public override int GetHashCode()
        {
            // A null ID hashes to zero, consistent with null IDs comparing equal.
            return ID.GetHashCode();
        }
    }
}
