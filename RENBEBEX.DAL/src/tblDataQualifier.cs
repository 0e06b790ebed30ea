/*
 * Maps tblDataQualifier: a qualifier code of up to 10 characters with a description of up to 4000,
 * keyed by lDataQualifierID.
 */
namespace RENBEBEX.DAL
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblDataQualifier")]
    public partial class tblDataQualifier
    {
        [StringLength(10)]
        public string sDataQualifier { get; set; }
        [StringLength(4000)]
        public string sDescription { get; set; }
        [Key]
        public int lDataQualifierID { get; set; }
    }
}
