using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Api.Request.UserDefinedFields
{
    /// <summary>
    /// A group of user-defined fields for one object type. Udfs lists the member field ids.
    /// </summary>
    public class UserDefinedFieldGroupRequest
    {
        /// <summary>
        /// Gets the unique identifier of the user-defined field group.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Gets the name of the user-defined field group.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets the unique identifier of the object type.
        /// </summary>
        public int ObjectTypeId { get; set; }

        /// <summary>
        /// Gets the user-defined fields associated with the user-defined field group.
        /// </summary>
        public IEnumerable<int> Udfs { get; set; }
    }
}
