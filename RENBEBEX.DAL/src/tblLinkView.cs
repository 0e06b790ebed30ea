/*
 * Maps tblLinkView rows, each holding a required name of up to 100 characters and a required
 * stored-procedure string of up to 500.
 */
namespace RENBEBEX.DAL
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("tblLinkView")]
    public partial class tblLinkView
    {
        [Key]
        public int lLinkViewID { get; set; }

        [Required]
        [StringLength(100)]
        public string sLinkViewName { get; set; }

        [Required]
        [StringLength(500)]
        public string sStoredProcedure { get; set; }
    }
}
