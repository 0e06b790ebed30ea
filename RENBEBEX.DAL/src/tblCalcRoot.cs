/*
 * Entity mapped to tblCalcRoot that links an aggregate, a calculation type and two data IDs under
 * one key, and every field but the key may be null.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblCalcRoot")]
    public partial class tblCalcRoot
    {
        [Key]
        public int lCalcRootID { get; set; }
        public Nullable<int> lCalcAggID { get; set; }
        public Nullable<byte> yCalcType { get; set; }
        public Nullable<int> lCalculatedDataID { get; set; }
        public Nullable<int> lRootDataID { get; set; }
    }
}
