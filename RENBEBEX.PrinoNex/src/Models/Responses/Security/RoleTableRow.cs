/*
 * One row of a role table: a Guid id, a name and the databases as strings, which may be null.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Security
{
    public class RoleTableRow
    {
        // Properties
        public Guid Id { get; set; }

        public string? Name { get; set; }

        public IEnumerable<string>? Databases { get; set; }
    }
}
