/*
 * Join entity for tblRolePermissions that links a Guid-keyed Identity role to an integer
 * permission id, with a navigation property to each end.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using RENBEBEX.DAL.Gateway.Entities.Identity;

namespace RENBEBEX.DAL.Gateway.Entities
{
    using System;

    [Table("tblRolePermissions")]
    public class tblRolePermission
    {
        public System.Guid RoleId { get; set; }
        public AspNetRole AspNetRole { get; set; }
        public int PermissionId { get; set; }
        public tblPermission tblPermission { get; set; }
    }
}
