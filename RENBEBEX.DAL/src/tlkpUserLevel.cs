/*
 * Maps user levels, each with an integer ID that the application assigns and a name of at most 50
 * characters.
 */
namespace RENBEBEX.DAL
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    
    [Table("tlkpUserLevel")]
    public class tlkpUserLevel
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lUserLevelID { get; set; }
        [StringLength(50)]
        public string sUserLevel { get; set; }
    }
}
