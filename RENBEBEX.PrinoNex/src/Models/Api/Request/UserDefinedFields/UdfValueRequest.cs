using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Api.Request.UserDefinedFields
{
    /// <summary>
    /// A user-defined field together with its entered value. Choice is nullable for fields without
    /// a selection. Date travels as a string, so parsing falls to the receiver. Options pair an id
    /// with display text.
    /// </summary>
    public class UdfValueRequest
    {
        /// <summary>
        /// Gets the unique identifier of the user-defined field.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Gets the name of the user-defined field.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets the unique identifier of the field type.
        /// </summary>
        public int TypeId { get; set; }

        /// <summary>
        /// Gets the type of the user-defined field.
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// Gets the unique identifier of the object type.
        /// </summary>
        public int ObjectTypeId { get; set; }

        /// <summary>
        /// Gets the order of the user-defined field.
        /// </summary>
        public int Order { get; set; }

        /// <summary>
        /// Gets the options associated with the user-defined field.
        /// </summary>
        public IEnumerable<KeyValuePair<int, string>> Options { get; set; }

        /// <summary>
        /// Gets the groups to which the user-defined field belongs.
        /// </summary>
        public IEnumerable<int> Groups { get; set; }

        /// <summary>
        /// Gets the choice selected for the user-defined field.
        /// </summary>
        public int? Choice { get; set; }

        /// <summary>
        /// Gets the value of the user-defined.
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// Gets the date value of the user-defined field.
        /// </summary>
        public string Date { get; set; }
    }
}
