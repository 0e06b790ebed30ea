/*
 * Maps a row of tblCustomTable: a key string, display name, icon, optional table ID, stored
 * procedure text and numeric prompt text, each string capped by its StringLength.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("tblCustomTable")]
    public partial class tblCustomTable
    {
        [Key]
        public int lCustomTableID { get; set; }
        [StringLength(25)]
        public string sTableKey { get; set; }
        [StringLength(200)]
        public string sTableName { get; set; }
        /// <summary>
        /// Holds at most one character; StringLength(1) rejects anything longer on validation.
        /// </summary>
        [StringLength(1)]
        public string sLimitChar { get; set; }
        public Nullable<int> lTableID { get; set; }
        [StringLength(50)]
        public string sIcon { get; set; }
        [StringLength(1000)]
        public string sStoredProcedure { get; set; }
        [StringLength(200)]
        public string sNumericPromptText { get; set; }
    }
}
