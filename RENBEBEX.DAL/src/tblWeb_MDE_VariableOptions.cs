/*
 * Entity for tblWeb_MDE_VariableOptions whose key is the pair of lVariableID and sOptionText. A
 * variable can have many option texts, but each text only once, so adding a duplicate pair breaks
 * the key.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL
{
    // tblWeb_MDE_VariableOptions
    [Table("tblWeb_MDE_VariableOptions")]
    public class tblWeb_MDE_VariableOptions
    {
        /// <summary>
        /// DatabaseGenerated None means the caller must supply lVariableID, because the database
        /// does not generate it. Order 0 makes it the first part of the composite key.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column("lVariableID", Order = 0)]
        public int lVariableID { get; set; } // lVariableID (Primary key)
        
        /// <summary>
        /// This is the second part of the key (Order 1), limited to 100 characters.
        /// </summary>
        [StringLength(100)]
        [Key]
        [Column("sOptionText", Order = 1)]
        public string? sOptionText { get; set; } // sOptionText (Primary key) (length: 100)
    }

}
