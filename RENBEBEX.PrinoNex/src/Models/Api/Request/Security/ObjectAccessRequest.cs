using System.Collections.Generic;
using RENBEBEX.PrinoNex.Models.Api.Request.Security;
using RENBEBEX.BOL.Domain.Enums.Security;

namespace RENBEBEX.PrinoNex.Models.Api.Request.Security
{
    /// <summary>
    /// Object access for one principal across databases. The principal's id is a string, not an
    /// int.
    /// </summary>
    public class ObjectAccessRequest
    {
        /// <summary>
        /// Gets the principality of the object access request.
        /// </summary>
        public Principality Principality { get; set; }

        /// <summary>
        /// Gets the unique identifier object of the principality.
        /// </summary>
        public string PrincipalityObjectId { get; set; }

        /// <summary>
        /// Gets the collection of database access details for the given object access request.
        /// </summary>
        public IEnumerable<ObjectAccessDatabaseRequest> DatabaseDetails { get; set; }
    }
}
