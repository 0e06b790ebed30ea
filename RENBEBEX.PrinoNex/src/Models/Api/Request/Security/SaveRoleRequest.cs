using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Api.Request.Security
{
    /// <summary>
    /// Role save request listing the ids of the databases that receive the role and its rights.
    /// </summary>
    public class SaveRoleRequest
    {
        /// <summary>
        /// Gets the databases to where the role is deployed.
        /// </summary>
        public IEnumerable<int> Databases { get; set; }

        /// <summary>
        /// Gets the role rights.
        /// </summary>
        public ObjectAccessRequest ObjectAccess { get; set; }
    }
}
