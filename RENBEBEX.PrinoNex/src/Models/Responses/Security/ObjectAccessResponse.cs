/*
 * Gives the object access for one principal, as a Principality value and a string object id, with
 * per-database details that may be null.
 */
using RENBEBEX.BOL.Domain.Enums.Security;

namespace RENBEBEX.PrinoNex.Models.Responses.Security
{
    public class ObjectAccessResponse
    {
        // Properties
        public Principality Principality { get; set; }

        public string? PrincipalityObjectId { get; set; }

        public IEnumerable<ObjectAccessDatabaseResponse>? DatabaseDetails { get; set; }
    }
}
