/*
 * Join entity for tblUserGroupUsers that links a user group to a Guid Identity user id;
 * AspNetUser.tblUserGroupUsers collects these rows for each user.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Gateway.Entities
{
    using System;

    [Table("tblUserGroupUsers")]
    public class tblUserGroupUser
    {
        public int UserGroupId { get; set; }
        public Guid UserId { get; set; }
        public tblUserGroup tblUserGroup { get; set; }
        public RENBEBEX.DAL.Gateway.Entities.Identity.AspNetUser AspNetUser { get; set; }
    }
}
