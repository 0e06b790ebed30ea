/*
 * Maps the tblAdditionalType table for Entity Framework. Four int columns form its composite key,
 * ordered 0 to 3 by their Column attributes, so a row is matched only when all four values agree.
 */
namespace RENBEBEX.DAL
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblAdditionalType")]
    public class tblAdditionalType
    {
        [Key]
        [Column(Order=0)]
        public int lAdditionalTypeID { get; set; }
        
        [StringLength(50)]
        public string sName { get; set; }
        
        /// <summary>
        /// Marked as not generated, so the value set in code is stored and used as part of the key.
        /// Changing it refers to a different row.
        /// </summary>
        [Key]
        [Column(Order=1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lDataType { get; set; }
        
        [Key]
        [Column(Order=2)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lSpecial { get; set; }
        
        [StringLength(5)]
        public string sObjectType { get; set; }
        
        /// <summary>
        /// Although it is named like a flag, this int is the fourth key column. Two rows that
        /// differ only here are separate entities.
        /// </summary>
        [Key]
        [Column(Order=3)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int bShowInList { get; set; }
    }
}
