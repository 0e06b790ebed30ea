using RENBEBEX.BOL.Domain.UserGroups;
using RENBEBEX.PrinoNex.Models.Api.Request.Security;

namespace RENBEBEX.PrinoNex.Models.Api.Request.Users
{
    /// <summary>
    /// Represents a request to save user group information.
    /// </summary>
    public class UserGroupSaveRequest
    {
        /// <summary>
        /// Gets the user group details.
        /// </summary>
        public UserGroup UserGroup { get; set; }

        /// <summary>
        /// Gets the object access request.
        /// </summary>
        public ObjectAccessRequest ObjectAccess { get; set; }
    }
}
