/*
 * Join entity for tblUserGroupRoles that links an integer user group id to a Guid Identity role
 * id; AspNetRole.tblUserGroupRoles collects these rows.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using RENBEBEX.DAL.Gateway.Entities.Identity;

namespace RENBEBEX.DAL.Gateway.Entities
{
    using System;

    [Table("tblUserGroupRoles")]
    public class tblUserGroupRole
    {
        public int UserGroupID { get; set; }

        public tblUserGroup tblUserGroup { get; set; }

        public Guid RoleID { get; set; }
        public AspNetRole AspNetRole { get; set; }
    }
}
