/*
 * Names a group of user-defined fields for an object type and lists the member field ids in Udfs.
 */
using System.Collections.Generic;

namespace RENBEBEX.BOL.Domain.UserDefinedFields
{
    public class UserDefinedFieldGroup
    {
        public int Id { get; set; }
        public int ObjectTypeId { get; set; }
        public string Name { get; set; }
        public IEnumerable<int> Udfs { get; set; }
    }
}
