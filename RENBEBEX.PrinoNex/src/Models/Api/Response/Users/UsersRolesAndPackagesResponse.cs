using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Api.Response.Users
{
    /// <summary>
    /// Role and Package are single selections, while Features and UserGroups can each hold many.
    /// </summary>
    public class UsersRolesAndPackagesResponse
    {
        public StringListItemsResponse Role { get; set; }
        public IEnumerable<StringListItemsResponse> Features { get; set; }
        public StringListItemsResponse Package { get; set; }
        public IEnumerable<StringListItemsResponse> UserGroups { get; set; }
    }
}
