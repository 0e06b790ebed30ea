/*
 * Object access settings for one database: whether it was removed, which object types are
 * activated, and the selected item ids for each type.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;
using System.Collections.Generic;

using RENBEBEX.BOL;
using RENBEBEX.PrinoNex.Models.Responses.Security;

namespace RENBEBEX.PrinoNex.Models.Api.Response.Security
{
    public class ObjectAccessDatabaseRepsonse
    {
        public int DatabaseId { get; set; }
        public bool DatabaseRemoved { get; set; }
        /// <summary>
        /// Get-only and created empty, so callers add entries to it instead of assigning a list.
        /// </summary>
        public ICollection<ObjectAccessActivationReponse> CanActivate { get; } = new List<ObjectAccessActivationReponse>();
        public IEnumerable<ObjectType> ActivatedObjectTypes { get; set; }
        public IEnumerable<KeyValuePair<ObjectType, IEnumerable<int>>> SelectedItems { get; set; }
    }
}
