using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Api.Request.Security
{
    /// <summary>
    /// Object access settings for one database. SelectedItems maps each object type to the ids of
    /// its chosen objects.
    /// </summary>
    public class ObjectAccessDatabaseRequest
    {
        /// <summary>
        /// Gets the database for which object access is being managed.
        /// </summary>
        public int DatabaseId { get; set; }

        /// <summary>
        /// Gets whether or not the database is marked as removed.
        /// </summary>
        public bool DatabaseRemoved { get; set; }

        /// <summary>
        /// Gets a collection of activated object types.
        /// </summary>
        public IEnumerable<ObjectType> ActivatedObjectTypes { get; set; }

        /// <summary>
        /// Gets a collection of object types with their corresponding selected items.
        /// </summary>
        public IDictionary<ObjectType, IEnumerable<int>> SelectedItems { get; set; }
    }
}
