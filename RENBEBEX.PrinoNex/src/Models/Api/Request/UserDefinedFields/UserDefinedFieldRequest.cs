using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Api.Request.UserDefinedFields
{
    /// <summary>
    /// Definition of a user-defined field without a value. Options pair an option id with its text,
    /// and Groups lists the ids of the groups the field belongs to.
    /// </summary>
    public class UserDefinedFieldRequest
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
    }
}
