/*
 * Maps tblObjectAccessActivation rows, each tying an object type to a principality and to that
 * principality's own object identifier.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace RENBEBEX.DAL.Entities
{
    [Table("tblObjectAccessActivation")]
    public class ObjectAccessActivation
    {
        [Key]
        [Column("lObjectAccessActivationId")]
        public int Id { get; set; }

        [Column("lObjectTypeId")]
        public int ObjectTypeId { get; set; }

        [Column("lPrincipalityId")]
        public int PrincipalityId { get; set; }
        
        /// <summary>
        /// Held as text of up to 200 characters rather than an integer, so its format is not
        /// constrained here.
        /// </summary>
        [Column("sPrincipalityObjectId")]
        [StringLength(200)]
        public string PrincipalityObjectId { get; set; }
    }
}
