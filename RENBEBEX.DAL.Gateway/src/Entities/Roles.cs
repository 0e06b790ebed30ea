/*
 * Maps tblRoles to an integer-keyed role whose name is at most 200 characters, separate from the
 * Guid-keyed Identity role.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Gateway.Entities
{
    [Table("tblRoles")]
    public class Roles
    {
        [Column("lRoleId")]
        [Key]
        public Int32 RoleId { get; set; }

        [Column("sName")]
        [StringLength(200)]
        public string Name { get; set; }

    }
}
