/*
 * Maps the tlkpHeader table: each row pairs an integer key that the application assigns, not the
 * database, with a required header text of up to 200 characters.
 */
namespace RENBEBEX.DAL
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    
    [Table("tlkpHeader")]
    public class tlkpHeader
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lHeaderID { get; set; }
        [Required]
        [StringLength(200)]
        public string sHeader { get; set; }
    }
}
