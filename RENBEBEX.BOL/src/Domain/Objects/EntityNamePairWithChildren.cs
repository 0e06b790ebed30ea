using System.Collections.Generic;

namespace RENBEBEX.BOL.Domain.Objects
{
    /// <summary>
    /// Children starts empty and cannot be replaced, only added to.
    /// </summary>
    public class EntityNamePairWithChildren : EntityNamePair
    {
        /// <summary>
        /// Determine a list of children of the entity
        /// </summary>
        public ICollection<int> Children { get; } = new List<int>();
    }
}
