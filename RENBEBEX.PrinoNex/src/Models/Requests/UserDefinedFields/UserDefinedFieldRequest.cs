/*
 * Request model for one user-defined field: its id and name, numeric type and object type ids, a
 * display order, id-to-label pairs in Options, and the integer ids listed in Groups.
 */
using System.Collections;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Requests.UserDefinedFields
{
    public class UserDefinedFieldRequest
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public int TypeId { get; set; }

        public int ObjectTypeId { get; set; }

        public int Order { get; set; }

        public IEnumerable<KeyValuePair<int, string>> Options { get; set; }

        public IEnumerable<int> Groups { get; set; }
    }
}
