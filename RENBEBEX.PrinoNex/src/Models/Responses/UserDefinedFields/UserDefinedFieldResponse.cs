/*
 * Response model for a user-defined field; unlike the request, it carries both a Type string and
 * the numeric TypeId, and it has no object type id.
 */
using System.Collections.Generic;
using RENBEBEX.BOL.Domain.Enums.UserDefinedFields;

namespace RENBEBEX.PrinoNex.Models.Responses.UserDefinedFields
{
    public class UserDefinedFieldResponse
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public string Type { get; set; }

        public int TypeId { get; set; }

        public int Order { get; set; }

        public IEnumerable<KeyValuePair<int, string>> Options { get; set; }

        public IEnumerable<int> Groups { get; set; }
    }
}
