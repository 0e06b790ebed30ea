/*
 * Maps a named factor: a required name, an object filter of up to five characters, a comment,
 * status and update stamp.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblFactor")]
    public partial class tblFactor
    {
        [Key]
        public int lFactorID { get; set; }
        /// <summary>
        /// Required and StringLength together reject a null, empty or over-200-character name on
        /// validation.
        /// </summary>
        [Required]
        [StringLength(200)]
        public string sFactorName { get; set; }
        public Nullable<int> lUpdateUserID { get; set; }
        [StringLength(5)]
        public string sObjectFilter { get; set; }
        public Nullable<System.DateTime> dtUpdate { get; set; }
        public Nullable<bool> bDeleted { get; set; }
        [StringLength(4000)]
        public string sComment { get; set; }
        public Nullable<byte> lStatusID { get; set; }
    }
}
