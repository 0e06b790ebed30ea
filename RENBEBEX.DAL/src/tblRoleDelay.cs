/*
 * Entity for tblRoleDelay pairing a role name with an optional integer delay.
 */
namespace RENBEBEX.DAL
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("tblRoleDelay")]
    public class tblRoleDelay
    {
        /// <summary>
        /// This has no [Key] attribute, so Entity Framework picks ID as the key by naming
        /// convention.
        /// </summary>
        public int ID { get; set; }
        [StringLength(256)]
        public string RoleName { get; set; }
        public int? RoleDelay { get; set; }
    }
}
