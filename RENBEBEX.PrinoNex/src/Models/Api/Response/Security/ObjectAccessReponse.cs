/*
 * Top level of the object-access answer: a Principality value, its object id as a string, and one
 * ObjectAccessDatabaseResponse for each database.
 */
using RENBEBEX.BOL.Domain.Enums.Security;

namespace RENBEBEX.PrinoNex.Models.Api.Response.Security
{
    public class ObjectAccessReponse
    {
        public Principality Principality { get; set; }
        public string PrincipalityObjectId { get; set; }
        public IEnumerable<ObjectAccessDatabaseResponse> DatabaseDetails { get; set; }
    }
}
