using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using RENBEBEX.DAL.Gateway.Entities.Identity;

namespace RENBEBEX.DAL.Gateway
{
    /// <summary>
    /// Table that hold which databases a user with a particular role is allowed to access
    /// </summary>
    [Table("tblRoleDatabaseAccess")]
    public class tblRoleDatabaseAccess
    {
        /// <summary>
        /// RoleID is a Guid to match the Identity role key; DatabaseID is nullable, so a row may
        /// name no database.
        /// </summary>
        [Key]
        public Int32 EntryID { get; set; }
        public Guid RoleID { get; set; }
        public int? DatabaseID { get; set; }
        public virtual tblDatabase tblDatabase { get; set; }
        public virtual AspNetRole AspNetRoles { get; set; }
    }
}
