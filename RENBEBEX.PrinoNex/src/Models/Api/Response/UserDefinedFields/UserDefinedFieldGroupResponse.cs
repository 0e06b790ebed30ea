/*
 * The id and name of one user-defined field group.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Response.UserDefinedFields
{
    public class UserDefinedFieldGroupResponse
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
