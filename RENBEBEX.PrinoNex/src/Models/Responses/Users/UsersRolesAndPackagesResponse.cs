/*
 * Role and package are single items, while features and user groups are lists; all of them use the
 * shared StringListItemsResponse shape.
 */
using System.Collections.Generic;
using RENBEBEX.PrinoNex.Models.Responses.Objects;

namespace RENBEBEX.PrinoNex.Models.Responses.Users
{
    public class UsersRolesAndPackagesResponse
    {
        public StringListItemsResponse Role { get; set; }
        public IEnumerable<StringListItemsResponse> Features { get; set; }
        public StringListItemsResponse Package { get; set; }
        public IEnumerable<StringListItemsResponse> UserGroups { get; set; }
    }
}
