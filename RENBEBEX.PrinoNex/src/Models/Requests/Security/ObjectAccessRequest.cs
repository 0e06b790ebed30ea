/*
 * Groups per-database access details under one principality value and its object id, which is kept
 * as a string.
 */
using System.Collections.Generic;
using RENBEBEX.BOL.Domain.Enums.Security;

namespace RENBEBEX.PrinoNex.Models.Requests.Security
{
    public class ObjectAccessRequest
    {
        public Principality Principality { get; set; }

        public string PrincipalityObjectId { get; set; }

        public IEnumerable<ObjectAccessDatabaseRequest> DatabaseDetails { get; set; }
    }
}
