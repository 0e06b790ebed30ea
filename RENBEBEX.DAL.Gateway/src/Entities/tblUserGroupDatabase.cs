/*
 * Join entity for tblUserGroupDatabases that links a user group to a database by their integer
 * ids, with a navigation property to each.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Gateway.Entities
{
    [Table("tblUserGroupDatabases")]
    public class tblUserGroupDatabase
    {
        public int UserGroupId { get; set; }
        public tblUserGroup tblUserGroup { get; set; }
        public int DatabaseId { get; set; }
        public tblDatabase tblDatabase { get; set; }
    }
}
