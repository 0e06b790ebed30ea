/*
 * Maps one required, named choice of a user-defined field. lUdfId matches tblUdf's key name, which
 * EF conventions use to pair it with the tblUdf navigation.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL
{
    [Table("tblUdfChoice")]
    public class tblUdfChoice
    {
        [Key]
        public int lUdfChoiceId { get; set; }

        public int lUdfId { get; set; }

        [Required]
        [StringLength(100)]
        public string sName { get; set; }

        public virtual tblUdf tblUdf { get; set; }
    }
}
