/*
 * Maps a user-defined field type. Its key is not store-generated, so each new row must be given
 * its id in code.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL
{
    [Table("tblUdfType")]
    public class tblUdfType
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lUdfTypeId { get; set; }

        [Required]
        [StringLength(40)]
        public string sName { get; set; }
    }
}
