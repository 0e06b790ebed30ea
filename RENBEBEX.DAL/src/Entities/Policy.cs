/*
 * Maps the tblPolicy table: an integer key with a name of up to 50 characters and a description of
 * up to 200.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Entities
{
    [Table("tblPolicy")]
    public class Policy
    {
        /// <summary>
        /// Id reads the lPolicyID column.
        /// </summary>
        [Key]
        [Column("lPolicyID")]
        public int Id { get; set; }

        [Column("sPolicyName")]
        [StringLength(50)]
        public string Name { get; set; }

        [Column("sDescription")]
        [StringLength(200)]
        public string Description { get; set; }
    }
}
