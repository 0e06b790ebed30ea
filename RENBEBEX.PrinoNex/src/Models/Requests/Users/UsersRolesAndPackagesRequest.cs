/*
 * Carries role, package, features and user groups as StringListItemsResponse items from the
 * responses namespace, with no defaults, so each may be null unless sent.
 */
using System.Collections.Generic;
using RENBEBEX.PrinoNex.Models.Responses.Objects;

namespace RENBEBEX.PrinoNex.Models.Requests.Users
{
    public class UsersRolesAndPackagesRequest
    {
        public StringListItemsResponse Role { get; set; }

        public IEnumerable<StringListItemsResponse> Features { get; set; }

        public StringListItemsResponse Package { get; set; }

        public IEnumerable<StringListItemsResponse> UserGroups { get; set; }
    }
}
