/*
 * Describes one database's access: a removed flag, the activated object types, and the selected
 * item ids grouped by object type.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;

namespace RENBEBEX.BOL.Domain.Security
{
    public class DatabaseObjectAccess
    {
        public int DatabaseId { get; set; }
        public bool DatabaseRemoved { get; set; }
        public IEnumerable<ObjectType> ActivatedObjectTypes { get; set; }
        public IEnumerable<KeyValuePair<ObjectType, IEnumerable<int>>> SelectedItems { get; set; }
    }
}
