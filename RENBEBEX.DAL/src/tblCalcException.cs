/*
 * Maps the tblCalcException table as a flat record keyed by lExceptionID, with three integer
 * references, a byte group type and a reviewed flag, none nullable.
 */
namespace RENBEBEX.DAL
{
    using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblCalcException")]
    public partial class tblCalcException
    {
        [Key]
        public int lExceptionID { get; set; }
        public int lDataID { get; set; }
        public int lCalcID { get; set; }
        public int lSPTGroupID { get; set; }
        public byte yGroupType { get; set; }
        public bool bReviewed { get; set; }
    }
}
