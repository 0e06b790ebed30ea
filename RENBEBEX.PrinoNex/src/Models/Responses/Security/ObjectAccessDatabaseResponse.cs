/*
 * Describes object access within one database: whether the database was removed, which object
 * types can be activated, which are activated, and the selected item ids per object type.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;

namespace RENBEBEX.PrinoNex.Models.Responses.Security
{
    public class ObjectAccessDatabaseResponse
    {
        // Properties
        public int DatabaseId { get; set; }

        public bool DatabaseRemoved { get; set; }

        public ICollection<ObjectAccessActivationReponse> CanActivate { get; } = [];

        public IEnumerable<ObjectType>? ActivatedObjectTypes { get; set; }

        /// <summary>
        /// Null when not set; when set, each object type maps to its own set of selected int ids.
        /// </summary>
        public IDictionary<ObjectType, IEnumerable<int>>? SelectedItems { get; set; }
    }
}
