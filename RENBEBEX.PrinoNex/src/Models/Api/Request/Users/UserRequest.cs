using RENBEBEX.PrinoNex.Models.Api.Request.Security;
using RENBEBEX.PrinoNex.Models.Api.Response;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Api.Request.Users
{
    /// <summary>
    /// Request for saving a user, split into general details, roles and packages, object access and
    /// database access. Database access pairs a database id with a name.
    /// </summary>
    public class UserRequest
    {
        /// <summary>
        /// Gets the user's general details.
        /// </summary>
        public UsersGeneralDetailsRequest General { get; set; }

        /// <summary>
        /// Gets the user's roles and packages.
        /// </summary>
        public UsersRolesAndPackagesRequest RolesAndPackages { get; set; }

        /// <summary>
        /// Gets the user's object access.
        /// </summary>
        public ObjectAccessRequest ObjectAccess { get; set; }

        /// <summary>
        /// Gets the user's database access.
        /// </summary>
        public IEnumerable<KeyValuePair<int, string>> DatabaseAccess { get; set; }

    }
}
