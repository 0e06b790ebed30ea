/*
 * Maps tblAutoImportBaseStyle, a row holding a base style string and a name. Its key is supplied
 * by code.
 */
namespace RENBEBEX.DAL
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblAutoImportBaseStyle")]
    public class tblAutoImportBaseStyle
    {
        /// <summary>
        /// Marked not generated, so the code must set a unique ID before inserting.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lAutoImportBaseStyleID { get; set; }
        
        /// <summary>
        /// Both strings are required, so null or empty values fail validation, as do values over
        /// their length limits.
        /// </summary>
        [Required]
        [StringLength(100)]
        public string sBaseStyle { get; set; }
        
        [Required]
        [StringLength(50)]
        public string sName { get; set; }
    }
}
