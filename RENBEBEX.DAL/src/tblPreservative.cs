/*
 * Maps tblPreservative: an ID and an optional preservative name of up to 100 characters.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL
{
    [Table("tblPreservative")]
    public partial class tblPreservative
    {
        [Key]
        public int lPreservativeID { get; set; }

        [StringLength(100)]
        public string? sPreservative { get; set; }
    }
}
