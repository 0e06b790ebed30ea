/*
 * Describes one custom user-defined field: its required Name, field type, ObjectType and display
 * Order, plus its choices and group ids.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.UserDefinedFields;

namespace RENBEBEX.PrinoNex.Models.Requests.UserDefinedFields
{
    public class CustomUserDefinedFieldRequest
    {
        public int Id { get; set; }

        public required string Name { get; set; }

        public CustomUserDefinedFieldType Type { get; set; }

        public ObjectType ObjectType { get; set; }

        public int Order { get; set; }

        /// <summary>
        /// Choices and Groups have no setter and start as empty lists, so they are never null.
        /// </summary>
        public IEnumerable<KeyValuePair<int, string>> Choices { get; } = new List<KeyValuePair<int, string>>();

        public IEnumerable<int> Groups { get; } = new List<int>();
    }
}
