/*
 * One row of the roles table: the role's Guid id, its name and its database strings.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Response.Security
{
    public class RoleTableRow
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public IEnumerable<string> Databases { get; set; }
    }
}
