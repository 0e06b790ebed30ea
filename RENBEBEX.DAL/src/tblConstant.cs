/*
 * Entity for a named numeric constant, mapped to tblConstant, with a nullable value, a deleted
 * flag the caller sets and a comment.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblConstant")]
    public partial class tblConstant
    {
        [Key]
        public int lConstantID { get; set; }
        [StringLength(100)]
        public string sConstantName { get; set; }
        public Nullable<double> dValue { get; set; }
        public bool bDeleted { get; set; }
        [StringLength(500)]
        public string sComment { get; set; }
    }
}
