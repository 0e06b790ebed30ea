/*
 * Join row mapped to tblUserGroup_User that links a user group to a user by Guid. From the user
 * side, AspNetUser.tblUserGroupUsers holds these rows.
 */
using System.ComponentModel.DataAnnotations.Schema;
using RENBEBEX.DAL.Gateway.Entities.Users;

namespace RENBEBEX.DAL.Gateway.Entities.UserGroups;

[Table("tblUserGroup_User")]
public class tblUserGroupUser {
    public int lUserGroupId { get; set; }

    public tblUserGroup tblUserGroup { get; set; } = null!;

    public Guid uUserId { get; set; }

    public AspNetUser AspNetUser { get; set; } = null!;
}
