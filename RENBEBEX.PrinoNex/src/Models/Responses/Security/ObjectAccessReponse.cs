/*
 * Access details for one principal: its Principality value, its object id as a string, and a list
 * of per-database details.
 */
using System.Collections.Generic;
using RENBEBEX.BOL.Domain.Enums.Security;

namespace RENBEBEX.PrinoNex.Models.Responses.Security
{
    public class ObjectAccessReponse
    {
        public Principality Principality { get; set; }
        public string PrincipalityObjectId { get; set; }
        public IEnumerable<ObjectAccessDatabaseResponse> DatabaseDetails { get; set; }
    }
}
