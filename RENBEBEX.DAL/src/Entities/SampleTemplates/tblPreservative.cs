/*
 * Maps a lookup table of preservative names, each with an integer id.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Entities.SampleTemplates
{
    [Table("tblPreservative")]
    public class tblPreservative
    {
        [Key]
        public int lPreservativeID { get; set; }

        [StringLength(100)]
        public string sPreservative { get; set; }
    }
}
