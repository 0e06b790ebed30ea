/*
 * Names a field group for an ObjectType; Name must be set at construction because it is required,
 * and UserDefinedFields starts as an empty list of ids.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;

namespace RENBEBEX.PrinoNex.Models.Requests.UserDefinedFields
{
    public class CustomUserDefinedFieldGroupRequest
    {
        public int Id { get; set; }

        public required string Name { get; set; }

        public ObjectType ObjectType { get; set; }

        public ICollection<int> UserDefinedFields { get; } = new List<int>();
    }
}
