/*
 * Grants a role, named in lowercase, a permission on one object, identified by an object type and
 * an object ID.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL
{
    public class tblWeb_Permission_Role
    {
        [Key]
        public int EntryID { get; set; }
        [Required]
        [StringLength(256)]
        public string LoweredRoleName { get; set; }
        public int ObjectTypeID { get; set; }
        public int ObjectID { get; set; }
    
        /// <summary>
        /// Virtual navigation to the related object-type row, so it can be loaded on demand.
        /// </summary>
        public virtual tblWeb_Permission_ObjectTypes tblWeb_Permission_ObjectTypes { get; set; }
    }
}
