/*
 * Maps a row of tblObjectAccessActivation, which joins an object type and a principality to a
 * principality object id held as a string, and also declares a result shape of object and type id
 * pairs.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Entities.Security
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
        /// The principality object id is a string of up to 200 characters, not an integer.
        /// </summary>
        [Column("sPrincipalityObjectId")]
        [StringLength(200)]
        public string PrincipalityObjectId { get; set; }
    }

    /// <summary>
    /// This class has no table or key attributes and holds only an object id and an object type id.
    /// </summary>
    public class ObjectAccessForPrincipalityResult
    {
        public int lObjectId { get; set; }
        public int lObjectTypeId { get; set; }
    }
}
