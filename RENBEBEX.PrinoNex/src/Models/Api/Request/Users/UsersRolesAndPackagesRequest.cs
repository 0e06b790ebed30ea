using RENBEBEX.PrinoNex.Models.Api.Response;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Api.Request.Users
{
    /// <summary>
    /// Role and package are single items. Features and user groups are collections of the same
    /// response item type.
    /// </summary>
    public class UsersRolesAndPackagesRequest
    {
        /// <summary>
        /// Gets the user's role.
        /// </summary>
        public StringListItemsResponse Role { get; set; }

        /// <summary>
        /// Gets the user's features.
        /// </summary>
        public IEnumerable<StringListItemsResponse> Features { get; set; }

        /// <summary>
        /// Gets the user's package.
        /// </summary>
        public StringListItemsResponse Package { get; set; }

        /// <summary>
        /// Gets the user's user groups.
        /// </summary>
        public IEnumerable<StringListItemsResponse> UserGroups { get; set; }
    }
}
