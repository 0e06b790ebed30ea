/*
 * Describes access settings for one database: which object types are switched on and, for each
 * object type, the ids chosen. Neither collection has a default, so both may be null unless sent.
 */
using System.Collections.Generic;
using BOLEnums = RENBEBEX.BOL.Domain.Enums;

namespace RENBEBEX.PrinoNex.Models.Requests.Security
{
    public class ObjectAccessDatabaseRequest
    {
        public int DatabaseId { get; set; }

        public bool DatabaseRemoved { get; set; }

        public IEnumerable<BOLEnums.Objects.ObjectType> ActivatedObjectTypes { get; set; }

        public IDictionary<BOLEnums.Objects.ObjectType, IEnumerable<int>> SelectedItems { get; set; }
    }
}
