/*
 * Join row mapped to tblUserGroup_Role that links a user group (integer id) to an Identity role
 * (Guid id), each with its navigation property.
 */
using System.ComponentModel.DataAnnotations.Schema;
using RENBEBEX.DAL.Gateway.Entities.Roles;

namespace RENBEBEX.DAL.Gateway.Entities.UserGroups;

[Table("tblUserGroup_Role")]
public class tblUserGroupRole {
    public int lUserGroupID { get; set; }

    public tblUserGroup tblUserGroup { get; set; } = null!;

    public Guid uRoleID { get; set; }

    /// <summary>
    /// From the role side, AspNetRole.tblUserGroupRoles holds rows of this type.
    /// </summary>
    public AspNetRole AspNetRole { get; set; } = null!;
}
