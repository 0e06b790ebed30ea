/*
 * Defines a user-defined field: its type and object type ids, name, display order and status, plus
 * its choices as id and text pairs.
 */
using System.Collections.Generic;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;

namespace RENBEBEX.BOL.Domain.UserDefinedFields
{
    public class UserDefinedField
    {
        public int Id { get; set; }
        public int TypeId { get; set; }
        public int ObjectTypeId { get; set; }
        public string Name { get; set; }
        public int Order { get; set; }
        public StatusState StatusState { get; set; }
        public IEnumerable<KeyValuePair<int, string>> Choices { get; set; }
    }
}
