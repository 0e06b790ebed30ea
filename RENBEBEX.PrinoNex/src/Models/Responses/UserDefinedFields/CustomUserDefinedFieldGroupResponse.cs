/*
 * Names a group of user-defined fields and lists its fields as id and name pairs.
 */
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Responses.UserDefinedFields
{
    public class CustomUserDefinedFieldGroupResponse
    {
        public int Id
        {
            get;
            set;
        }

        /// <summary>
        /// Because of required, every object initializer must set Name or the code does not
        /// compile.
        /// </summary>
        public required string Name
        {
            get;
            set;
        }

        public ICollection<KeyValuePair<int, string>> UserDefinedFields { get; } = [];
    }
}
