/*
 * Gives one database's object-access state: its id, whether it was removed, one activation answer
 * per object type, the object types already activated, and the selected item ids for each type.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL;

namespace RENBEBEX.PrinoNex.Models.Api.Response.Security
{
    public class ObjectAccessDatabaseResponse
    {
        public int DatabaseId { get; set; }
        public bool DatabaseRemoved { get; set; }
        public ICollection<ObjectAccessActivationReponse> CanActivate { get; } = new List<ObjectAccessActivationReponse>();
        /// <summary>
        /// Unlike CanActivate, these two properties have no initializer and stay null unless they
        /// are assigned.
        /// </summary>
        public IEnumerable<ObjectType> ActivatedObjectTypes { get; set; }
        public IDictionary<ObjectType, IEnumerable<int>> SelectedItems { get; set; }
    }
}
