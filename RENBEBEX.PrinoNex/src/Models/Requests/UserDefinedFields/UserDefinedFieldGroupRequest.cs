/*
 * Request model for a field group: its id, its name, an object type id and a list of integer ids
 * in Udfs.
 */
using System.Collections;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Requests.UserDefinedFields
{
    public class UserDefinedFieldGroupRequest
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public int ObjectTypeId { get; set; }

        public IEnumerable<int> Udfs { get; set; }
    }
}
