/*
 * Describes a role by name and permission level, with a nullable database ID.
 */
namespace RENBEBEX.BOL.ClientData.Security {
    public class UserRole {
        public int? DatabaseId { get; set; }
        public string RoleName { get; set; }
        public int PermissionLevel { get; set; }
    }
}
