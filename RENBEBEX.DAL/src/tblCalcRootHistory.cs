namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblCalcRootHistory")]
    public partial class tblCalcRootHistory
    {
        /// <summary>
        /// Each history row has its own key, filled by the database, so one root can appear many
        /// times here.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int lCalcRootHistoryID { get; set; }
        /// <summary>
        /// Plain copy of the root ID with no database generation; many history rows may share it.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lCalcRootID { get; set; }
        public Nullable<int> lCalcAggID { get; set; }
        public Nullable<byte> yCalcType { get; set; }
        public Nullable<int> lCalculatedDataID { get; set; }
        public Nullable<int> lRootDataID { get; set; }
    }
}
