/*
 * A named group of user-defined fields for one object type. Its members are id/name pairs held in
 * a get-only collection.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;

namespace RENBEBEX.BOL.Domain.UserDefinedFields
{
    public class CustomUserDefinedFieldGroup
    {
        public int Id { get; set; }
        public required string Name { get; set; }
        public ObjectType ObjectType { get; set; }
        public ICollection<KeyValuePair<int, string>> UserDefinedFields { get; } = new List<KeyValuePair<int, string>>();
    }
}
