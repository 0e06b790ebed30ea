namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblCalcRootHistory")]
    public partial class tblCalcRootHistory
    {
        /// <summary>
        /// Identity without Key: the database fills this number, but it does not identify the row
        /// to Entity Framework.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int lCalcRootHistoryID { get; set; }
        /// <summary>
        /// The key is the copied root ID with no database generation, so Entity Framework tracks at
        /// most one history row per root within a context.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lCalcRootID { get; set; }
        public Nullable<int> lCalcAggID { get; set; }
        public Nullable<byte> yCalcType { get; set; }
        public Nullable<int> lCalculatedDataID { get; set; }
        public Nullable<int> lRootDataID { get; set; }
    }
}
