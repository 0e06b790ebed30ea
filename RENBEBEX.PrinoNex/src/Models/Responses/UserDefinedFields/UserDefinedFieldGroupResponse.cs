/*
 * Minimal response model for a field group that carries only an id and a name.
 */
using RENBEBEX.BOL.Domain.UserDefinedFields;

namespace RENBEBEX.PrinoNex.Models.Responses.UserDefinedFields
{
    public class UserDefinedFieldGroupResponse
    {
        public int Id { get; set; }

        public string Name { get; set; }
    }
}
