/*
 * Join row mapped to tblUserGroup_Database that pairs a user group with a database, both by id and
 * by navigation property.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Gateway.Entities.UserGroups;

[Table("tblUserGroup_Database")]
public class tblUserGroupDatabase {
    public int lUserGroupId { get; set; }

    public tblUserGroup tblUserGroup { get; set; } = null!;

    public int lDatabaseId { get; set; }

    public tblDatabase tblDatabase { get; set; } = null!;
}
