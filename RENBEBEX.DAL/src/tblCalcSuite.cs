/*
 * Entity for a calculation suite, mapped to tblCalcSuite, holding names, an update user and time,
 * a comment, a status and a database-computed deleted flag. Both names are optional here, unlike
 * in the group entity.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblCalcSuite")]
    public partial class tblCalcSuite
    {
        [Key]
        public int lCalcSuiteID { get; set; }
        [StringLength(50)]
        public string sLongName { get; set; }
        [StringLength(20)]
        public string sShortName { get; set; }
        public int lUpdateUserID { get; set; }
        public Nullable<System.DateTime> dtUpdate { get; set; }
        [StringLength(1000)]
        public string sComment { get; set; }
        [DatabaseGenerated(DatabaseGeneratedOption.Computed)]
        public bool bDeleted { get; set; }
        public Nullable<byte> lStatusID { get; set; }
    }
}
