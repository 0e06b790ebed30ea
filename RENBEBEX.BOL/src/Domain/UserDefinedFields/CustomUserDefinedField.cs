/*
 * Defines a user-defined field for one object type: its kind, required name, display order,
 * selectable choices and the ids of the groups that contain it.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.UserDefinedFields;

namespace RENBEBEX.BOL.Domain.UserDefinedFields
{
    public class CustomUserDefinedField
    {
        public int Id { get; set; }
        /// <summary>
        /// This is qualified to the enum, not to the class with the same name in this namespace.
        /// </summary>
        public Enums.UserDefinedFields.CustomUserDefinedFieldType Type { get; set; }
        public ObjectType ObjectType { get; set; }
        public required string Name { get; set; }
        public int Order { get; set; }
        public ICollection<KeyValuePair<int, string>> Choices { get; } = new List<KeyValuePair<int, string>>();
        public ICollection<int> Groups { get; } = new List<int>();
    }
}
